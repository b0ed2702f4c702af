/*
 * Periodically tidies a folder tree. Files matching a name pattern are deleted once they are older
 * than one threshold in days, or packed into monthly zip archives once older than another, and
 * monthly archives are deleted once their month has aged past the removal threshold. A
 * System.Threading.Timer calls TidyUp, which starts a BackgroundWorker running DoTidyUp, and
 * DoTidyUp calls DoRemove and then DoArchive, each taking at most FilesProcessedAtOnce files per
 * pass. The steps share the counters _added, _updated and _removed, and _removed also decides
 * whether the timer keeps running. _finishedEvent is reset before each pass and set at its end, so
 * TidyUp and CancelTidyUp can wait for a running pass.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;

namespace SelroLor.Utils
{
    public class Cleaner
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// _added and _updated count archive entries added or refreshed in the current DoArchive
        /// pass. _removed counts files actually deleted by the latest delete loop of DoRemove or
        /// DoArchive.
        /// </summary>
        private long _added = 0;
        private long _updated = 0;
        private long _removed = 0;
        private readonly BackgroundWorker _bgWorker = new BackgroundWorker();
        /// <summary>
        /// Starts unsignalled. It is reset before each worker start and set in the finally of
        /// DoTidyUp, so a waiter is released however a pass ends.
        /// </summary>
        private readonly System.Threading.AutoResetEvent _finishedEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Cleared to null when a pass ends under the batch limit, which HasFinishedAll reports.
        /// </summary>
        private System.Threading.Timer _timer;
        public string Name { get; set; }
        public string FolderPath { get; set; }

        private string _fileNamePattern;
        private string _fileNamePatternSafeChars;
        public string FileNamePattern
        {
            get { return _fileNamePattern; }
            set
            {
                _fileNamePattern = value;
                // Each invalid file name character is replaced by an underscore so the pattern can
                // be part of an archive file name. On Windows, a pattern of *.log becomes _.log.
                _fileNamePatternSafeChars = String.Join("_", _fileNamePattern.Split(Path.GetInvalidFileNameChars()));
            }
        }
        /// <summary>
        /// Thresholds in days, compared against file last-write times. A value of 0 turns its step
        /// off in DoTidyUp.
        /// </summary>
        public double RemoveOlderThanXDays { get; set; }
        public double ArchiveOlderThanXDays { get; set; }
        /// <summary>
        /// automatic tideup period in seconds (default 300s = 5min)
        /// </summary>
        public int AutomaticTideUpPeriod { get; set; }
        /// <summary>
        /// Upper bound on the files gathered per step in one pass. DoTidyUp also compares _removed
        /// against it to decide whether to keep the timer.
        /// </summary>
        public int FilesProcessedAtOnce { get; set; }
        public int TidyUpDelayedByXSeconds { get; set; }


        /// <summary>
        /// The settings are stored before the timer is created, because the timer may fire at once
        /// and TidyUp reads them. Due time and period are converted from seconds to milliseconds:
        /// with the defaults of 0 and 300, the first pass starts immediately and later passes come
        /// every 300000 ms.
        /// </summary>
        public Cleaner(string aName, string aFolderPath, string aFileNamePattern, double aRemoveOlderThanXDays, double aArchiveOlderThanXDays, int aAutomaticTideUpPeriodSeconds = 300, int aFilesProcessedAtOnce = 500, int aTidyUpDelayedByXSeconds = 0)
        {
            // Handlers are attached here and detached in the finalizer. Cancellation support is
            // needed for the CancelAsync call made through CancelTidyUp.
            _bgWorker.DoWork += DoTidyUp;
            _bgWorker.RunWorkerCompleted += TidyUpCompleted;
            _bgWorker.WorkerSupportsCancellation = true;
            this.Name = aName;
            this.FolderPath = aFolderPath;
            this.FileNamePattern = aFileNamePattern;
            this.RemoveOlderThanXDays = aRemoveOlderThanXDays;
            this.ArchiveOlderThanXDays = aArchiveOlderThanXDays;
            this.AutomaticTideUpPeriod = aAutomaticTideUpPeriodSeconds;
            this.FilesProcessedAtOnce = aFilesProcessedAtOnce;
            this.TidyUpDelayedByXSeconds = aTidyUpDelayedByXSeconds;
            _timer = new System.Threading.Timer(TidyUp, _finishedEvent, TidyUpDelayedByXSeconds * 1000, AutomaticTideUpPeriod * 1000);
        }

        /// <summary>
        /// On finalization, stops the timer, asks the worker to stop, waits while it is busy and
        /// detaches the handlers.
        /// </summary>
        ~Cleaner()
        {
            Logger?.Trace("[{0}] Cleaner destructor start", this.Name);
            CancelTidyUp();
            _bgWorker.DoWork -= DoTidyUp;
            _bgWorker.RunWorkerCompleted -= TidyUpCompleted;
            Logger?.Trace("[{0}] Cleaner destructor end", this.Name);
        }

        /// <summary>
        /// Timer callback that does not read its state argument. If a pass is still running, it
        /// blocks until that pass sets _finishedEvent, then resets the event and starts a new pass.
        /// An exception from RunWorkerAsync, which it throws when the worker is already busy, is
        /// logged and not rethrown.
        /// </summary>
        public void TidyUp(object stateInfo)
        {
            Logger?.Trace("[" + this.Name + "] TidyUp BEGIN");
            if (IsBusy)
            {
                _finishedEvent.WaitOne();
            }
            try
            {
                _finishedEvent.Reset();
                _bgWorker.RunWorkerAsync();
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] TidyUp Chyba pri volani _bgWorker.RunWorkerAsync();");
            }
            Logger?.Trace("[" + this.Name + "] TidyUp END");
        }

        public bool IsBusy
        {
            get { return _bgWorker.IsBusy; }
        }

        /// <summary>
        /// Stops further timer ticks first so no new pass starts, then requests cancellation and
        /// waits for a running pass to end. Each step logs its own failure, and the next step still
        /// runs.
        /// </summary>
        public void CancelTidyUp()
        {
            Logger?.Trace("[" + this.Name + "] CancelTidyUp BEGIN");
            CancelTimer("CancelTidyUp");
            CancelBackgroundWorker("CancelTidyUp");
            WaitForFinishIfBusy("CancelTidyUp");
            Logger?.Trace("[" + this.Name + "] CancelTidyUp END");
        }

        private void WaitForFinishIfBusy(string procName)
        {
            try
            {
                if (IsBusy)
                {
                    _finishedEvent.WaitOne();
                }
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] " + procName + " Waiting for finishedEvent failed.");
            }
        }

        private void CancelBackgroundWorker(string procName)
        {
            try
            {
                _bgWorker.CancelAsync();
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] " + procName + " Cancelling background worker failed.");
            }
        }

        private void CancelTimer(string procName)
        {
            try
            {
                // An infinite due time and period stop the timer without disposing it. The null
                // check covers a timer already released after a finished pass.
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] " + procName + " Stopping timer failed.");
            }
        }

        /// <summary>
        /// True once a pass has ended with fewer files removed than FilesProcessedAtOnce, after
        /// which no more passes are scheduled.
        /// </summary>
        public bool HasFinishedAll
        {
            get { return _timer == null; }
        }

        /// <summary>
        /// Worker body for one pass. A missing folder ends the pass with a warning. Removal runs
        /// before archiving, and archiving is skipped when removal has used up the batch.
        /// </summary>
        private void DoTidyUp(object sender, DoWorkEventArgs e)
        {
            try
            {
                Logger?.Info("[{1}] >>> ZAČIATOK >>> Adresár: '{2}',  Pattern: '{3}',  RemoveOlderThanXDays: {4},  ArchiveOlderThanXDays: {5},  AutomaticTideUpPeriod: {6},  FilesProcessedAtOnce: {7},  TidyUpDelayedByXSeconds: {8}", Environment.NewLine, this.Name, FolderPath, FileNamePattern, RemoveOlderThanXDays, ArchiveOlderThanXDays, AutomaticTideUpPeriod, FilesProcessedAtOnce, TidyUpDelayedByXSeconds);
                if (!Directory.Exists(FolderPath))
                {
                    Logger?.Warn("[{1}] Nedá sa upratať neexistujúci adresár '{0}'", FolderPath, this.Name);
                    return;
                }
                _removed = 0;
                // double.GetHashCode returns 0 for 0, so a threshold of 0 takes the else branch
                // and only logs.
                if (Math.Abs(RemoveOlderThanXDays.GetHashCode()) > 0)
                {
                    DoRemove();
                }
                else
                {
                    Logger?.Info("[{0}] Nie je nastavená hranica pre vymazávanie súborov.", this.Name);
                }
                if (Math.Abs(ArchiveOlderThanXDays.GetHashCode()) > 0)
                {
                    // Example: with FilesProcessedAtOnce at 500, a removal step that deleted 500
                    // files skips archiving for this pass. The timer stays alive, and the next
                    // tick continues the work.
                    if (this._removed < FilesProcessedAtOnce)
                    {
                        DoArchive();
                    }
                    else
                    {
                        Logger?.Info("[{0}] Archivovanie v tomto behu nebolo spustené, pri vymazávaní bol dosiahnutý maximálny počet spracovaných súborov na jeden beh.", this.Name);
                    }
                }
                else
                {
                    Logger?.Info("[{0}] Nie je nastavená hranica pre archivovanie súborov.", this.Name);
                }
                // When cancellation was requested during the pass, the pass is marked cancelled in
                // the completion arguments.
                if (_bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
                Logger?.Info("[{1}] <<<< KONIEC <<<< Adresár: '{2}',  Pattern: '{3}',  RemoveOlderThanXDays: {4},  ArchiveOlderThanXDays: {5},  AutomaticTideUpPeriod: {6},  FilesProcessedAtOnce: {7},  TidyUpDelayedByXSeconds: {8}", Environment.NewLine, this.Name, FolderPath, FileNamePattern, RemoveOlderThanXDays, ArchiveOlderThanXDays, AutomaticTideUpPeriod, FilesProcessedAtOnce, TidyUpDelayedByXSeconds);
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] DoTidyUp");
            }
            finally
            {
                // Set in finally so waiters in TidyUp and CancelTidyUp are released even after an
                // exception. _removed holds the count from the last delete loop, or from
                // archiving's loop if it ran. Example: 120 deleted with a limit of 500 disposes
                // and clears the timer, so no more ticks come and HasFinishedAll turns true.
                _finishedEvent.Set();
                if (_removed < FilesProcessedAtOnce)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        private void TidyUpCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Builds the archive groups, writes each group into its monthly zip and only then deletes
        /// the files the zips accepted. Deletion starts after every group's zip has been saved, and
        /// an exception while saving skips the deletion loop entirely.
        /// </summary>
        private void DoArchive()
        {
            try
            {
                if (!_bgWorker.CancellationPending)
                {
                    String[] lFileNames = Directory.GetFileSystemEntries(FolderPath, FileNamePattern, SearchOption.AllDirectories);
                    Logger?.Info("[{1}] Archivácia - pôvodne súborov: {0}", lFileNames.Length, this.Name);
                    _added = 0;
                    _updated = 0;
                    var lFilesGroups = GetArchiveGroups(lFileNames);
                    String lArchiveName;
                    List<string> lArchivedFiles = new List<string>();
                    foreach (string lGroupKey in lFilesGroups.Keys)
                    {
                        List<string> lFiles;
                        lFilesGroups.TryGetValue(lGroupKey, out lFiles);
                        lArchiveName = Path.Combine(this.FolderPath, lGroupKey);
                        bool lArchiveChanged = false;
                        // An existing archive is saved when ArchiveFile reported at least one file
                        // as stored. That includes entries that were already current, and those
                        // files are still deleted afterwards.
                        if (File.Exists(lArchiveName))
                        {
                            using (ZipFile lZip = ZipFile.Read(lArchiveName))
                            {
                                foreach (string lFile in lFiles)
                                {
                                    if (!_bgWorker.CancellationPending)
                                    {
                                        if (ArchiveFile(lFile, lZip))
                                        {
                                            lArchivedFiles.Add(lFile);
                                            lArchiveChanged = true;
                                        }
                                    }
                                    else
                                    {
                                        Logger?.Trace("[" + this.Name + "] DoArchive-(existujúci archív); CancellationPending");
                                        break;
                                    }
                                }
                                if (lArchiveChanged)
                                    lZip.Save();
                            }
                        }
                        else
                        {
                            // A new archive is always saved after the loop.
                            using (ZipFile lZip = new ZipFile(lArchiveName))
                            {
                                foreach (string lFile in lFiles)
                                {
                                    if (!_bgWorker.CancellationPending)
                                    {
                                        if (ArchiveFile(lFile, lZip))
                                        {
                                            lArchivedFiles.Add(lFile);
                                        }
                                    }
                                    else
                                    {
                                        Logger?.Trace("[" + this.Name + "] DoArchive-(nový archív); CancellationPending");
                                        break;
                                    }
                                }
                                lZip.Save();
                            }
                        }

                    }
                    // Reset so that _removed now counts only files deleted after archiving, which
                    // is the value DoTidyUp compares with the batch limit.
                    this._removed = 0;
                    foreach (string lFile in lArchivedFiles)
                    {
                        if (!_bgWorker.CancellationPending)
                        {
                            RemoveFile(lFile);
                        }
                        else
                        {
                            Logger?.Trace("[" + this.Name + "] DoArchive-(odstraňovanie); CancellationPending");
                            break;
                        }
                    }
                }

                Logger?.Info("[{3}] Pridaných do archívu: {0}, Zmenených v archíve: {1}, Vymazaných po archivácii: {2}", _added, _updated, _removed, this.Name);
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] DoArchive");
            }
        }

        /// <summary>
        /// Groups the files old enough to archive by target archive name, built by GetArchiveName
        /// from each last-write time. It stops once FilesProcessedAtOnce files have been taken, and
        /// the remaining files wait for a later pass.
        /// </summary>
        private Dictionary<string, List<string>> GetArchiveGroups(String[] lFileNames)
        {
            DateTime lFileModification;
            string lGroup;
            Dictionary<string, List<string>> lGroups = new Dictionary<string, List<string>>();
            int fileCounter = 0;
            foreach (string lFileName in lFileNames)
            {
                lFileModification = File.GetLastWriteTime(lFileName);
                // Example: with ArchiveOlderThanXDays at 7, a file last written 8 days ago
                // qualifies and one written 6 days ago does not.
                if (lFileModification.AddDays(this.ArchiveOlderThanXDays) <= DateTime.Now)
                {
                    lGroup = this.GetArchiveName(lFileModification);
                    List<string> lFiles;
                    bool found = lGroups.TryGetValue(lGroup, out lFiles);
                    if (!found)
                    {
                        lFiles = new List<string>();
                        lGroups.Add(lGroup, lFiles);
                    }
                    lFiles.Add(lFileName);
                    fileCounter++;
                    // The counter is at least 1 here, so a limit of 0 or less never matches and no
                    // cap applies.
                    if (fileCounter == this.FilesProcessedAtOnce)
                    {
                        break;
                    }
                }
            }
            return lGroups;
        }

        /// <summary>
        /// Stores one file in the open zip under its path relative to the archive's folder. It
        /// returns true when the file is in the archive afterwards, whether added, updated or
        /// already current, and any exception is logged and gives false.
        /// </summary>
        private bool ArchiveFile(string aFilePath, ZipFile aZip)
        {
            bool returnValue = false;
            try
            {
                var lDirectory = Path.GetDirectoryName(aFilePath);
                var lArchDirectory = Path.GetDirectoryName(aZip.Name);
                var lArchName = Path.GetFileName(aZip.Name);
                var lEntryName = Path.GetFileName(aFilePath);
                // Example: for an archive in folder X, a file at X\sub\a.log gives the directory
                // \sub and the entry name sub/a.log, and a file directly in X gives an empty
                // directory and the entry name a.log. Substring(1) removes the leading slash added
                // by the join.
                if (lDirectory.StartsWith(lArchDirectory))
                {
                    lDirectory = lDirectory.Substring(lArchDirectory.Length);
                }
                else
                {
                    lDirectory = "";
                }
                lEntryName = (lDirectory.Replace("\\", "/") + "/" + lEntryName).Substring(1);
                if (aZip.ContainsEntry(lEntryName))
                {
                    // The entry is looked up again ignoring case. It is replaced only when its
                    // stored modification time differs in ticks from the file's UTC last-write
                    // time.
                    var entries = (from ZipEntry entry in aZip.Entries.AsEnumerable() where entry.FileName.ToLower().Equals(lEntryName.ToLower()) select entry);
                    ZipEntry lEntry = entries.FirstOrDefault();
                    if (lEntry != null && lEntry.ModifiedTime.Ticks != File.GetLastWriteTimeUtc(aFilePath).Ticks)
                    {
                        ZipEntry lUpdated = aZip.UpdateFile(aFilePath);
                        if (lUpdated != null)
                        {
                            this._updated++;
                            Logger?.Info("[{2}] {1} <-- Aktualizovaný: {0}", lEntryName, lArchName, this.Name);
                        }
                    }
                    else
                    {
                        Logger?.Info("[{2}] {1} --- Nezmenený: {0}", lEntryName, lArchName, this.Name);
                    }
                    returnValue = true;
                }
                else
                {
                    // lDirectory is the relative folder, so the new entry keeps the subfolder
                    // layout inside the zip.
                    aZip.AddFile(aFilePath, lDirectory);
                    returnValue = true;
                    this._added++;
                    Logger?.Info("[{2}] {1} <-- Pridaný: {0}", lEntryName, lArchName, this.Name);
                }
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] ArchiveFile");
            }
            return returnValue;
        }

        /// <summary>
        /// Example: a file last written in month MM of year YYYY, with the safe pattern _.log, maps
        /// to YYYY-MM._.log.zip. DoRemove later reads the year and month back from the first seven
        /// characters of such names.
        /// </summary>
        private string GetArchiveName(DateTime aFileModification)
        {
            string lArchiveName = string.Empty;
            lArchiveName = aFileModification.ToString("yyyy-MM.") + this._fileNamePatternSafeChars + ".zip";
            return lArchiveName;
        }

        /// <summary>
        /// A failed deletion is logged and does not stop the caller's loop. Only successful
        /// deletions raise _removed.
        /// </summary>
        private void RemoveFile(string aFilePath)
        {
            try
            {
                File.Delete(aFilePath);
                Logger?.Info("[{1}] Vymazaný: {0}", aFilePath, this.Name);
                this._removed++;
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] RemoveFile");
            }
        }

        /// <summary>
        /// Collects up to FilesProcessedAtOnce candidates in two stages, then deletes them. The
        /// first stage takes pattern matches anywhere in the tree that are older than
        /// RemoveOlderThanXDays. If the batch is not full, the second takes monthly archives in the
        /// top folder whose month ended more than RemoveOlderThanXDays ago. All candidates are
        /// gathered before any deletion, and cancellation is checked before each file.
        /// </summary>
        private void DoRemove()
        {
            try
            {
                if (!_bgWorker.CancellationPending)
                {
                    this._removed = 0;
                    String[] lFileNames = Directory.GetFileSystemEntries(FolderPath, FileNamePattern, SearchOption.AllDirectories);
                    Logger?.Info("[{1}] Vymazávanie - pôvodne súborov: {0}", lFileNames.Length, this.Name);
                    List<string> removedFiles = new List<string>();
                    DateTime fileModification;
                    int fileCounter = 0;
                    foreach (string lFileName in lFileNames)
                    {
                        if (!_bgWorker.CancellationPending)
                        {
                            fileModification = File.GetLastWriteTime(lFileName);
                            if (fileModification.AddDays(RemoveOlderThanXDays) <= DateTime.Now)
                            {
                                removedFiles.Add(lFileName);
                                fileCounter++;
                                if (fileCounter == this.FilesProcessedAtOnce)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Logger?.Trace("[" + this.Name + "] DoRemove-(1); CancellationPending");
                            break;
                        }
                    }
                    if (fileCounter < this.FilesProcessedAtOnce)
                    {
                        // Only top-level archives whose names end with the safe pattern are
                        // considered, which matches the names GetArchiveName produces.
                        lFileNames = Directory.GetFileSystemEntries(FolderPath, "*." + this._fileNamePatternSafeChars + ".zip", SearchOption.TopDirectoryOnly);
                        foreach (string lFileName in lFileNames)
                        {
                            if (!_bgWorker.CancellationPending)
                            {
                                var lFileBaseName = Path.GetFileName(lFileName);
                                // Characters 0 to 3 hold the year and 5 to 6 the month. Names that
                                // do not parse are skipped.
                                var yearOK = int.TryParse(lFileBaseName.Substring(0, 4), out var lFileYear);
                                var monthOK = int.TryParse(lFileBaseName.Substring(5, 2), out var lFileMonth);
                                if (yearOK && monthOK)
                                {
                                    // An archive's age is counted from the first day of the month
                                    // after its own. Example: for month 3 and RemoveOlderThanXDays
                                    // at 30, the due date is the first of month 4, and the archive
                                    // is deleted from 30 days after that.
                                    var lDueDate = new DateTime(lFileYear, lFileMonth, 1).AddMonths(1);
                                    if (lDueDate.AddDays(RemoveOlderThanXDays) <= DateTime.Now)
                                    {
                                        removedFiles.Add(lFileName);
                                        fileCounter++;
                                        if (fileCounter == this.FilesProcessedAtOnce)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Logger?.Trace("[" + this.Name + "] DoRemove-(2); CancellationPending");
                                break;
                            }
                        }
                    }
                    foreach (String lFileName in removedFiles)
                    {
                        if (!_bgWorker.CancellationPending)
                        {
                            RemoveFile(lFileName);
                        }
                        else
                        {
                            Logger?.Trace("[" + this.Name + "] DoRemove-(odstraňovanie); CancellationPending");
                            break;
                        }
                    }
                }
                Logger?.Info("[{1}] Vymazaných: {0}", this._removed, this.Name);
            }
            catch (Exception Ex)
            {
                Logger?.Error(Ex, "[" + this.Name + "] DoRemove");
            }
        }

    }
}
