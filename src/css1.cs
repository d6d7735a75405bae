namespace wechatSaver
{
    /// <summary>
    /// The page that ArtHelper.MainSave wraps a text post in: txthtmlpre + content + txthtmlend.
    /// </summary>
    public class css1
    {
        public static string txthtmlpre = "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\">\r\n<title></title>\r\n</head>\r\n<body>\r\n";

        public static string txthtmlend = "\r\n</body>\r\n</html>\r\n";
    }
}
