/*
 * Carries two settable strings: a status and extra information.
 */
namespace wechatSaver
{
    public class RetInfo
    {

        public string status { get; set; }

        public string extInfo { get; set; }
    }
}
