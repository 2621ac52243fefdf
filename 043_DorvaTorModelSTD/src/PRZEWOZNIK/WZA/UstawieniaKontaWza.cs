namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
}
