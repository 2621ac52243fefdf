namespace DorvaTor.External.Ruch.KONWERTERY
{
}
