using System.Runtime.Serialization;

namespace Zeus.Web.Services
{
    /// <summary>
    /// One compiler error: the file it is in, its line, its number (such as CS1002) and its text.
    /// </summary>
    [DataContract]
    public class ErrorItem
    {
        [DataMember]
        public string ErrorFile { get; set; }

        [DataMember]
        public long ErrorLine { get; set; }

        [DataMember]
        public string ErrorNumber { get; set; }

        [DataMember]
        public string ErrorText { get; set; }
    }
}
