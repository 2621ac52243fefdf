/*
 * Dialog window whose constructor only loads its XAML layout and sets no data context.
 */
namespace DorvaTor.View.SLOWNIKI.VIEW
{
    public partial class WartoscSlownikaWykluczenKodowPocztowychView
    {
        public WartoscSlownikaWykluczenKodowPocztowychView()
        {
            InitializeComponent();
        }
    }
}
