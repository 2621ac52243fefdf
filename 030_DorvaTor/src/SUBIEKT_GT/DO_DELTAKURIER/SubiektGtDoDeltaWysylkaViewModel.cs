namespace DorvaTor.SUBIEKT_GT.DO_DELTAKURIER
{
}
