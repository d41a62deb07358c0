/*
 * Turns one node of the parsed tree into XML. An opening Nodule writes a start element named after
 * its element, then its "key=value" attributes and, for instruction and term elements, their title
 * as text. A closing Nodule writes only the end element. The two subclasses are always opening and
 * also carry the context name of a push or close element.
 */
using System.Xml;

namespace TestPrecs
{
    class Nodule
    {
        private ExpressionElement _element;
        private bool _ouverture;

        public Nodule(ExpressionElement element, bool ouverture)
        {
            _element = element;
            _ouverture = ouverture;
        }

        public void Print(XmlWriter writer)
        {
            if (!_ouverture)
            {
                writer.WriteEndElement();
                return;
            }
            writer.WriteStartElement(_element.Name);
            if (_element.attributes != null)
            {
                foreach (string s in _element.attributes)
                {
                    // Each entry is split at its first '=', so "kind=a=b" gives attribute kind
                    // with the value "a=b".
                    int pos = s.IndexOf('=');
                    writer.WriteAttributeString(s.Substring(0, pos), s.Substring(pos + 1));
                }
            }
            if (_element is InstructionElement)
                writer.WriteString(((InstructionElement)_element).title);
            else if (_element is TermeElement)
                writer.WriteString(((TermeElement)_element).title);
        }
    }

    class NoduleContextChange : Nodule
    {
        public string context;

        public NoduleContextChange(PushContextElement element)
            : base(element, true)
        {
            context = element.context;
        }
    }

    class NoduleContextStop : Nodule
    {
        public string context;

        public NoduleContextStop(CloseContextElement element)
            : base(element, true)
        {
            context = element.context;
        }
    }
}
