/*
 * Base for source-specific settings: subclasses supply a settings panel and call
 * OnZapisanoUstawienia after saving, which raises ZapisanoUstawienia for subscribers.
 */
using System;
using System.Windows.Controls;

namespace DorvaTor.Model.MAGAZYN
{
    public abstract class UstawieniaZrodlaKompletacjiZMagazynuBase
    {                
        public abstract UserControl GetPanelUstawien();

        public event EventHandler ZapisanoUstawienia;

        protected virtual void OnZapisanoUstawienia(EventArgs e)
        {
            EventHandler handler = ZapisanoUstawienia;
            handler?.Invoke(this, e);
        }
    }
}
