/*
 * Holds plain options applied after a download, without change notification; a new instance has
 * ZmienStatus false and target status WRealizacji.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class UstawieniaPoPobraniuAllegro 
    {
        public UstawieniaPoPobraniuAllegro() {
            ZmienStatusNa = StatusZamowieniaEnum.WRealizacji;
        }
        public bool ZmienStatus { get; set; }   

        public StatusZamowieniaEnum ZmienStatusNa { get; set; }
    }
}
