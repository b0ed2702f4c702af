using SelroLor.EHealth.Xsd.EhrExtract;

namespace SelroLor.EHealth.Adl
{
    /// <summary>
    /// Uzol/Prvok NonScalar typu.
    /// </summary>
    public class EhCluster : EhNode<CLUSTER>
    {
        private readonly ITEM[] _parts;

        private CLUSTER _cluster;

        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="name">Názov prvku.</param>
        /// <param name="archetypeId">Identifikátor archetypu.</param>
        /// <param name="synthetized">Príznak, či bol prvok vygenerovaný systémom.</param>
        /// <param name="part">Časť klastra.</param>
        /// <param name="isRequired">Či je prvok povinný; ak chýba, vyhodí sa výnimka.</param>
        public EhCluster(string name, string archetypeId, bool synthetized, ITEM part, bool isRequired = false) : base(name, archetypeId, synthetized, isRequired)
        {
            // A single null part becomes a null array, so it counts as missing in GetNode.
            _parts = part != null ? new[] { part } : null;
        }

        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="name">Názov prvku.</param>
        /// <param name="archetypeId">Identifikátor archetypu.</param>
        /// <param name="synthetized">Príznak, či bol prvok vygenerovaný systémom.</param>
        /// <param name="parts">Časti klastra.</param>
        /// <param name="isRequired">Či je prvok povinný; ak chýba, vyhodí sa výnimka.</param>
        public EhCluster(string name, string archetypeId, bool synthetized, ITEM[] parts, bool isRequired = false) : base(name, archetypeId, synthetized, isRequired)
        {
            // The array is kept by reference, so changes the caller makes before the first GetNode
            // call show up in the node.
            _parts = parts;
        }

        /// <summary>
        /// Vygeneruje XSD uzol.
        /// </summary>
        /// <returns>Cluster prvok</returns>
        public override CLUSTER GetNode()
        {
            // A null or empty parts array is treated as missing. A required cluster then throws
            // EHC-30105, and an optional one yields no node.
            if (_parts == null || _parts.Length == 0)
            {
                if (IsRequired)
                {
                    var err = EhErrorManager.GetErrorFromCode("EHC-30105", Name);
                    Logger?.Error(err.Message);
                    throw new EhException(err, false);
                }
                return null;
            }

            // The cluster is built once and cached. It shares the _parts array rather than copying
            // it, and it is always tagged with structure type STRC01.
            return _cluster ?? (_cluster = new CLUSTER()
            {
                name = new SIMPLE_TEXT() { originalText = Name },
                archetype_id = ArchetypeId,
                synthesised = Synthetized,
                parts = _parts,
                structure_type = new CS { codeValue = "STRC01" }
            });
        }
    }
}
