/*
 * Defines error records for file loading: an abstract base holding a numeric code, text, optional
 * exception, load scheme and extra tags, and three subclasses whose constructors fill those
 * fields. Text-only constructors default the code to 400 and exception constructors to 500.
 * ToXElement turns any of them into one XML element.
 */
using System;
using System.Collections.Generic;
using ISZL.Server.ImportData.LoadSchemes;
using static ISZL.Server.SynchronizationHolder;
using System.Xml.Linq;

namespace ISZL.ImportData.SaveFileJobs
{
    public class IntegrationMsgLoaderError : LoaderError
    {
        public IntegrationMsgLoaderError(string text, int code)
        {
            Code = code;
            Text = text;
        }

        public IntegrationMsgLoaderError(string text)
        {
            Code = 400;
            Text = text;
        }

        public IntegrationMsgLoaderError(System.Exception exception, string text = "")
        {
            Code = 500;
            // With the default empty text the result starts with a line break, e.g. "\r\nTimeout"
            // for an exception message of Timeout.
            Text = text + "\r\n" + exception.Message;
            Exception = exception;
        }


    }

    public abstract class LoaderError
    {
        public int Code { get; protected set; }
        public string Text { get; protected set; }
        public Exception Exception { get; protected set; }

        public FileLoadScheme FileLoadScheme { get; protected set; }

        /// <summary>
        /// Public and mutable. XsdLoaderError.AddTag writes to it, and ToXElement emits one child
        /// per entry.
        /// </summary>
        public Dictionary<string, string> Tags = new Dictionary<string, string>();

        protected LoaderError() { }

        /// <summary>
        /// Produces PR with OSHIB first, then one element per tag in dictionary enumeration order,
        /// then COMMENT. Each tag key becomes an element name, so a key that is not a valid XML
        /// name makes this throw.
        /// </summary>
        public virtual XElement ToXElement()
        {
            XElement xElement = new XElement("PR",
                new XElement("OSHIB", Code));
            if (Tags.Count > 0)
            {
                foreach (var tag in Tags)
                {
                    string tagName = tag.Key;
                    string tagValue = tag.Value;
                    xElement.Add(new XElement(tagName, tagValue));
                }
            }
            xElement.Add(new XElement("COMMENT", Text));
            return xElement;
        }
    }

    public class StringLoaderError : LoaderError
    {
        public StringLoaderError(string text, int code, FileLoadScheme fileLoadScheme = null)
        {
            Code = code;
            Text = text;
        }

        public StringLoaderError(string text, FileLoadScheme fileLoadScheme = null)
        {
            Code = 400;
            Text = text;
        }

        public StringLoaderError(XmlError error)
        {
            Code = error.CODE;
            Text = error.COMMENT;
        }

        public StringLoaderError(Exception exception, FileLoadScheme fileLoadScheme = null)
        {
            Code = 500;
            Text = exception.Message;
            Exception = exception;
        }
    }

    public class XsdLoaderError : LoaderError
    {
        public string ElementName { get; }

        /// <summary>
        /// Chains to the four-argument constructor with a null element name.
        /// </summary>
        public XsdLoaderError(string text, int code, FileLoadScheme fileLoadScheme) : this(text, code, null, fileLoadScheme)
        { 
            Text = text;
            Code = code;
        }

        public XsdLoaderError(string text, int code, string elementName, FileLoadScheme fileLoadScheme)
        {
            Text = text;
            Code = code;
            ElementName = elementName;
            FileLoadScheme = fileLoadScheme;
        }

        public void AddTag(string tagName, string tagValue)
        {
            // Pairs with a null or empty name or value are skipped, and a repeated name overwrites
            // the earlier value.
            if (!string.IsNullOrEmpty(tagName) && !string.IsNullOrEmpty(tagValue))
            {
                Tags[tagName] = tagValue;
            }
        }
    }
}
