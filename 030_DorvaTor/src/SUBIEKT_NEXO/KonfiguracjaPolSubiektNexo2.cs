/*
 * Does the same job as KonfiguracjaPolSubiektNexo for the second field model, PoleWlasne2Nexo. It
 * reads definitions through PobierzDefinicjePolWlasnychV2 and uses the second view model. The
 * current fields are cloned by serialization before editing. The window's CzyZapisany flag decides
 * between returning the saved fields and returning the caller's original list.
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
    public static class KonfiguracjaPolSubiektNexo2
    {
        public static List<PoleWlasne2Nexo> UruchomKonfiguracje(List<PoleWlasne2Nexo> obecnePola, ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService) 
        {
            return UruchomKonfiguracje(obecnePola, subiekt, windowService, new List<TypPola2NexoEnum>());
        }
        public static List<PoleWlasne2Nexo> UruchomKonfiguracje(List<PoleWlasne2Nexo> obecnePola, ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService, List<TypPola2NexoEnum> ograniczeniaTypow) 
        {
            // Checked up front so a missing source fails with an ArgumentNullException naming the
            // parameter, before any cloning or window work happens.
            if (subiekt == null) 
            {
                throw new ArgumentNullException("subiekt");
            }
            var Wejscie = Serializacja.KlonujSerializujac(obecnePola);
            var PolaSubiekta = subiekt.PobierzDefinicjePolWlasnychV2();
            if (ograniczeniaTypow.Any())
            {
                // Here Typ is compared with the enum values directly, not through strings. ToList
                // snapshots the matches so removal inside the loop is allowed.
                foreach (var PoleDoUsuniecia in PolaSubiekta.Where(x => !ograniczeniaTypow.Contains(x.Typ)).ToList())
                {
                    PolaSubiekta.Remove(PoleDoUsuniecia);
                }
            }

            var VM = new KonfiguracjaPolWlasnych2SUbiektNexoViewModel(PolaSubiekta, Wejscie);
            windowService.ShowWindow(VM, "Subiekt nexo - pola własne");
            // If the window closes without saving, obecnePola is returned unchanged and the clone
            // in Wejscie is discarded.
            if (VM.CzyZapisany)
            {
                return VM.ZapisanePola.ToList();
            }
            else
            {
                return obecnePola;
            }
        }
    }
}
