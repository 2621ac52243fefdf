/*
 * Opens the Subiekt nexo custom-field configuration window and returns the resulting field list.
 * The caller's fields are cloned by serialization before they go to the view model, so edits in a
 * cancelled window do not change the caller's objects. The field definitions read from Subiekt can
 * be narrowed to selected types. The window blocks until closed in the usual dialog fashion, and
 * CzyZapisany then decides the result.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO
{
    public static class KonfiguracjaPolSubiektNexo
    {
        public static List<PoleWlasneSubiektNexo> UruchomKonfiguracje(List<PoleWlasneSubiektNexo> obecnePola, ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService) 
        {
            // An empty type list means no filtering, so every field definition from Subiekt is
            // offered.
            return UruchomKonfiguracje(obecnePola, subiekt, windowService, new List<TypPolaNexo>());
        }
        public static List<PoleWlasneSubiektNexo> UruchomKonfiguracje(List<PoleWlasneSubiektNexo> obecnePola, ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService, List<TypPolaNexo> tylkoTypy) 
        {
            var Wejscie = Serializacja.KlonujSerializujac(obecnePola);
            var PolaSubiekta = subiekt.PobierzPolaWlasne();
            if (tylkoTypy.Any()) 
            {
                // Fields are matched by name: each field's Typ string is compared with the enum
                // values' ToString(). A field whose Typ matches none of them is dropped.
                var typyDoUsuniecia = tylkoTypy.Select(x => x.ToString()).ToList();
                // ToList takes a snapshot of the fields to drop, so removing them from
                // PolaSubiekta inside the loop does not modify the sequence being enumerated.
                foreach (var PoleDoUsuniecia in PolaSubiekta.Where(x => !typyDoUsuniecia.Contains(x.Typ)).ToList()) 
                {
                    PolaSubiekta.Remove(PoleDoUsuniecia);
                }
            }
            var VM = new KonfiguracjaPolWlasnychSUbiektNexoViewModel(PolaSubiekta, Wejscie);
            windowService.ShowWindow(VM, "Subiekt nexo - pola własne");
            if (VM.CzyZapisany) 
            {
                return VM.ZapisanePola.ToList();
            }
            else 
            {
                // On cancel, the caller gets back the very list it passed in, not the clone.
                return obecnePola;
            }
        }
    }
}
