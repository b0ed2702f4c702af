/*
 * Drives f_klinicke_informacie with one item limited to the codes A and N and one free item with a
 * unit. The first step works the main form. Clicking the "..." cell opens the picker modally
 * inside that step, so the timer hands the picker to the second step, and choosing N:nie writes
 * only the code N. Row 0 is yellow while it has no value. An outside value such as X is cleared
 * with a message, and after confirming, navrat holds the values with their codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ziadanky.Tests
{
    /// <summary>Job 5: clinical information with the predefined-values picker.</summary>
    public class Job5KlinickeTests
    {
        [Fact]
        public void PickerFillsAllowedValueAndOutsideValuesAreCleared()
        {
            List<SKlinickeInfo> ki = new List<SKlinickeInfo>
            {
                new SKlinickeInfo("Nalačno", "KI03", "", "A:áno|N:nie", ""),
                new SKlinickeInfo("Výška v cm", "KI01", "170", "", "cm")
            };
            f_klinicke_informacie frm = new f_klinicke_informacie(ki, new List<string> { "Nalačno" }, 170, 65);
            using (Pouzivatel u = new Pouzivatel(f =>
            {
                DataGridView g = Pouzivatel.Prvok<DataGridView>(f, "dataGridView1");
                Assert.Equal(Color.Yellow, g.Rows[0].DefaultCellStyle.BackColor);
                // The "..." button of the first row.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(2, 0) });
                Assert.Equal("N", g.Rows[0].Cells[1].Value);
                Assert.Equal(Color.White, g.Rows[0].DefaultCellStyle.BackColor);
                g.Rows[0].Cells[1].Value = "X";
                Assert.Equal("", g.Rows[0].Cells[1].Value);
                Assert.Equal(Color.Yellow, g.Rows[0].DefaultCellStyle.BackColor);
                g.Rows[0].Cells[1].Value = "A";
                g.Rows[1].Cells[1].Value = "175";
                Pouzivatel.Klik(f, "button3");
            }, f =>
            {
                ListBox l = Pouzivatel.Prvok<ListBox>(f, "listBox1");
                Assert.Equal(new object[] { "A:áno", "N:nie" }, new object[] { l.Items[0], l.Items[1] });
                l.SelectedIndex = 1;
                Pouzivatel.Klik(f, "button1");
            }))
            {
                frm.ShowDialog();
                // The only message is the one raised by writing X.
                Assert.Equal(new[] { "Hodnota mimo povolený rozsah" }, u.Spravy);
            }
            Assert.True(frm.ok);
            // Values come back in row order, with the picked N since replaced by A.
            Assert.Equal(new[] { "A", "175" }, frm.navrat.ConvertAll(k => k.hodnota));
            Assert.Equal("KI03", frm.navrat[0].dasta);
        }
    }
}
