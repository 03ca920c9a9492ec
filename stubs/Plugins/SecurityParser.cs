// Stand-in for Mono.Xml.SecurityParser (internal to Unity's mscorlib): reads XML text into a
// System.Security.SecurityElement tree, handing on to SecurityElement.FromString.
using System.Security;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement root;

        public void LoadXml(string xml)
        {
            root = SecurityElement.FromString(xml);
        }

        public SecurityElement ToXml()
        {
            return root;
        }
    }
}
