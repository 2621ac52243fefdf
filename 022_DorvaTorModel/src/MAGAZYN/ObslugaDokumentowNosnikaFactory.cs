using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;

namespace DorvaTor.Model.MAGAZYN
{
    /// <summary>
    /// Builds the carrier-documents handling the document panels (Subiekt GT, Subiekt nexo, Sello)
    /// use, over the program's database of carriers.
    /// </summary>
    public static class ObslugaDokumentowNosnikaFactory
    {
        public static IObslugaDokumentowNosnika Get(IHistoriaNosniki bazaNosnikow, IMessageBoxService messageService)
        {
            return new ObslugaDokumentowNosnika(bazaNosnikow, messageService);
        }
    }
}
