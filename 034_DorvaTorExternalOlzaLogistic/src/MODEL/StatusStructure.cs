/*
 * Overall status of a reply. ToString renders it as "code: description"; for example, 0 with "OK"
 * becomes "0: OK".
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class StatusStructure
    {
        public int responseCode { get; set; }
        public string responseDescription { get; set; }

        public override string ToString()
        {
            return $"{responseCode}: {responseDescription}";
        }
    }
}
