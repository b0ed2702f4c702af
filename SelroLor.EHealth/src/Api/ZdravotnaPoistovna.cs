/*
 * A health insurer's entity id and validity period. Both are kept in private backing fields behind
 * expression-bodied accessors, which act like auto-properties.
 */
namespace SelroLor.EHealth.Api
{
    public class ZdravotnaPoistovna
    {
        #region Fields

        private JruzEntity idZPField;
        private Platnost platnostField;

        #endregion

        #region Properties

        public JruzEntity IdZp { get => idZPField; set => idZPField = value; }
        public Platnost Platnost { get => platnostField; set => platnostField = value; }

        #endregion
    }
}
