/*
 * Writes files that carry their own content into a target folder, returning a list of strings.
 */
using DorvaTor.ModelSTD.BIBLIOTEKA;
using System.Collections.Generic;

namespace DorvaTor.Model.BIBLIOTEKA.INTERFEJSY
{
    public interface IZapisywaniePliku
    {
        List<string> ZapiszPliki(List<PlikZZawartoscia> pliki, string katalogDocelowy);
    }
}
