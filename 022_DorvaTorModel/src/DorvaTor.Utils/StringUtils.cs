using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Utils
{
    /// <summary>
    /// Text helpers of the shared utilities, on top of ModelSTD's StringUtilsStd.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Drops special characters and Polish diacritics; with zastepujZnakiSpacja they become
        /// spaces, otherwise they are removed.
        /// </summary>
        public static string Standaryzuj(string input, bool zastepujZnakiSpacja)
        {
            return StringUtilsStd.Standaryzuj(input, zastepujZnakiSpacja);
        }
    }
}
