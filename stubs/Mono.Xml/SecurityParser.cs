// Stand-in for Mono.Xml's SecurityParser (a small XML to System.Security.SecurityElement parser).
// .NET's SecurityElement.FromString has no parser (it returns null), so the tree is read with
// System.Xml's XmlReader and built from SecurityElement nodes.
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement m_Root;

        public void LoadXml(string xml)
        {
            m_Root = null;
            var settings = new XmlReaderSettings
            {
                IgnoreComments = true,
                IgnoreProcessingInstructions = true,
                IgnoreWhitespace = true,
                DtdProcessing = DtdProcessing.Ignore
            };
            var stack = new Stack<SecurityElement>();
            using (XmlReader reader = XmlReader.Create(new StringReader(xml.TrimStart('\uFEFF')), settings))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                var element = new SecurityElement(reader.Name);
                                bool isEmpty = reader.IsEmptyElement;
                                while (reader.MoveToNextAttribute())
                                {
                                    element.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
                                }
                                if (stack.Count > 0)
                                {
                                    stack.Peek().AddChild(element);
                                }
                                else
                                {
                                    m_Root = element;
                                }
                                if (!isEmpty)
                                {
                                    stack.Push(element);
                                }
                                break;
                            }
                        case XmlNodeType.EndElement:
                            stack.Pop();
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            if (stack.Count > 0)
                            {
                                SecurityElement current = stack.Peek();
                                current.Text = SecurityElement.Escape((current.Text ?? "") + reader.Value);
                            }
                            break;
                    }
                }
            }
        }

        public SecurityElement ToXml()
        {
            return m_Root;
        }
    }
}
