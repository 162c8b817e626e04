/*
 * Writes an RSS 2.0 feed to a TextWriter through a single XmlTextWriter. Callers must call
 * WriteStartDocument, WriteStartChannel, any number of WriteItem, WriteEndChannel,
 * WriteEndDocument and then Close, in that order, because each start method leaves an element open
 * for a later end method to close.
 */
using System;
using System.IO;
using System.Xml;

namespace PubliteNET.RSS
{
    public class RSSHelper
    {
        #region Propriedades

        private XmlTextWriter writer;

        #endregion

        public RSSHelper(TextWriter textWriter)
        {
            writer = new XmlTextWriter(textWriter);
        }

        #region Métodos

        public void WriteStartDocument()
        {
            writer.WriteStartDocument();
            writer.WriteStartElement("rss");
            writer.WriteAttributeString("version", "2.0");
        }

        public void WriteStartChannel(string title, string link, string description)
        {
            writer.WriteStartElement("channel");
            writer.WriteElementString("title", title);
            writer.WriteElementString("link", link);
            writer.WriteElementString("description", description);
        }

        public void WriteItem(string title, string link, string description, string author, DateTime pubDate)
        {
            writer.WriteStartElement("item");
            writer.WriteElementString("title", title);
            writer.WriteElementString("link", link);
            writer.WriteElementString("description", description);
            writer.WriteElementString("author", author);
            // The "r" format prints the value as given with a GMT suffix and does not convert it
            // to UTC.
            writer.WriteElementString("pubDate", pubDate.ToString("r"));
            writer.WriteEndElement();
        }

        public void WriteEndChannel()
        {
            writer.WriteEndElement();
        }

        public void WriteEndDocument()
        {
            // Closes any elements still open, including the root rss element opened in
            // WriteStartDocument.
            writer.WriteEndDocument();
        }

        public void Close()
        {
            // Only flushes buffered output, and the TextWriter passed in is not closed here.
            writer.Flush();
        }

        #endregion
    }
}
