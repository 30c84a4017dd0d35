/*
 * Read-only description of a language, holding a name, an encoding name, a code page and a display
 * name, with a round trip through XML. ToXML writes one Language element with a child element per
 * field, in a fixed order. FromXMLElemant reads such an element back into a new instance.
 */
using System.Xml;

namespace ZalmeDor.MultiLanguage
{
	public class Language : ILanguage
	{
		private int m_CodePage;
		private string m_Name="";
		private string m_EncodingName="";
		private string m_DispalyName="";

		public Language( string name,string encodingName,int codePage,string displayName)
		{
			m_Name=name;
			m_EncodingName=encodingName;
			m_CodePage=codePage;
			m_DispalyName=displayName;
		}

		#region ILanguage Members

		public string Name
		{
			get{return m_Name;}
		}

		public string EncodingName
		{
			get { return m_EncodingName; }
		}

		public int CodePage
		{
			get{return m_CodePage;}
		}

		public string DisplayName
		{
			get{return m_DispalyName;}
		}

		#endregion

		public override string ToString()
		{
			// Returns Name, not DisplayName.
			return Name;
		}
		public void ToXML(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement("Language");
			xmlWriter.WriteStartElement("Name");
			xmlWriter.WriteString(this.Name);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement("EncodingName");
			xmlWriter.WriteString(this.EncodingName);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement("CodePage");
			// The code page is written as text and parsed back with int.Parse when read.
			xmlWriter.WriteString(this.CodePage.ToString());
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement("DisplayName");
			xmlWriter.WriteString(this.DisplayName);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();
		}

		static public Language FromXMLElemant(XmlElement xmlElemnat)
		{
			Language lang=null;
			// Returns null unless the element is named Language.
			if (xmlElemnat!=null&&xmlElemnat.Name=="Language")
			{
				string name="",enc="",codePage="",displayName="";
				// Children are matched by name in any order; unknown names are ignored and missing
				// ones stay empty.
				foreach(XmlElement item in xmlElemnat.ChildNodes)
				{
					if (item!=null)
					switch(item.Name)
					{
						case "Name":
							name=item.InnerText;
							break;
						case "EncodingName":
							enc=item.InnerText;
							break;
						case "CodePage":
							codePage=item.InnerText;
							break;
						case "DisplayName":
							displayName=item.InnerText;
							break;
					}
				}
				// A missing or non-numeric CodePage makes int.Parse throw here.
				lang=new Language(name,enc,int.Parse(codePage),displayName);
			}
			return lang;
		}
	}
}
