using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Xml;

namespace ISZL.Server
{
    /// <summary>
    /// Handler of the "ISZL.Server" configuration section, read once by the schema starter through
    /// ConfigurationManager.GetSection. Settings are the section element's attributes or its
    /// &lt;add key="..." value="..."/&gt; children, for example:
    /// &lt;ISZL.Server LongCommandTimeout="3600" RabbitSendObjectTimeSpan="1"
    /// AMPQConnectionString="amqp://user:password@host/"/&gt;.
    /// Every setting has a default, so the server also starts with no section at all, and with no
    /// AMPQConnectionString no broker is used.
    /// </summary>
    public partial class Configuration
    {
        /// <summary>
        /// Interval of the RABBIT_SEND_OBJECT sending thread, in minutes.
        /// </summary>
        private static double rabbitSendObjectTimeSpan;
        /// <summary>
        /// Whether the server keeps the appeal status diagram (StateDiagramHolder).
        /// </summary>
        private static bool stateDiagramEnabled;

        static Configuration()
        {
            SetDefaults();
        }

        /// <summary>
        /// The defaults, which stand until a section is read.
        /// </summary>
        private static void SetDefaults()
        {
            connectionTimeout = 30;
            commandTimeout = 30;
            longCommandTimeout = 3600;
            fillResultTableLimit = 10000;
            batchInsertMaxCount = 1000;
            databaseCommandProcessingMaxCount = 10;
            responseRowsMaxCount = 10000;
            connectionRetryTimeout = 60;
            rabbitSendObjectTimeSpan = 1;
            connectionFactory = null;
            snzApiUrl = null;
            stateDiagramEnabled = false;
            isInitialized = true;
        }

        /// <summary>
        /// Timeout of long database commands, in seconds.
        /// </summary>
        public static int LongCommandTimeout
        {
            get { return longCommandTimeout; }
        }

        /// <summary>
        /// Whether StateDiagramHolder is registered (the StateDiagramEnabled setting, off by default).
        /// </summary>
        public static bool StateDiagramEnabled
        {
            get { return stateDiagramEnabled; }
        }
        /// <summary>
        /// Pause between two passes of the RABBIT_SEND_OBJECT sending thread, in minutes.
        /// </summary>
        public static double RabbitSendObjectTimeSpan
        {
            get { return rabbitSendObjectTimeSpan; }
        }

        /// <summary>
        /// Connection factory of the AMQP broker built from AMPQConnectionString; null when the
        /// setting is not given, so nothing is sent.
        /// </summary>
        public static RabbitMQ.Client.ConnectionFactory AMPQConnectionFactory
        {
            get { return connectionFactory; }
        }

        /// <summary>
        /// Reads the section into the static settings; a setting the section leaves out keeps its
        /// default. A value that is not a number throws ConfigurationErrorsException naming the
        /// setting.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            if (loadingSwitch.Enabled)
                Trace.WriteLine("ISZL.Server.Configuration.Create: enter");
            if (!isInitialized)
                SetDefaults();
            if (section != null)
            {
                connectionTimeout = ReadInt(section, "ConnectionTimeout", connectionTimeout);
                commandTimeout = ReadInt(section, "CommandTimeout", commandTimeout);
                longCommandTimeout = ReadInt(section, "LongCommandTimeout", longCommandTimeout);
                fillResultTableLimit = ReadInt(section, "FillResultTableLimit", fillResultTableLimit);
                batchInsertMaxCount = ReadInt(section, "BatchInsertMaxCount", batchInsertMaxCount);
                databaseCommandProcessingMaxCount = ReadInt(section, "DatabaseCommandProcessingMaxCount", databaseCommandProcessingMaxCount);
                responseRowsMaxCount = ReadInt(section, "ResponseRowsMaxCount", responseRowsMaxCount);
                connectionRetryTimeout = ReadInt(section, "ConnectionRetryTimeout", connectionRetryTimeout);

                var timeSpan = Read(section, "RabbitSendObjectTimeSpan");
                if (timeSpan != null)
                    rabbitSendObjectTimeSpan = ParseNumber(timeSpan, "RabbitSendObjectTimeSpan");

                var ampq = Read(section, "AMPQConnectionString");
                if (!string.IsNullOrEmpty(ampq))
                    connectionFactory = new RabbitMQ.Client.ConnectionFactory() { Uri = new Uri(ampq) };

                snzApiUrl = Read(section, "SnzApiUrl") ?? snzApiUrl;
                var stateDiagram = Read(section, "StateDiagramEnabled");
                if (stateDiagram != null)
                    stateDiagramEnabled = bool.Parse(stateDiagram);
                isLoaded = true;
            }
            if (loadingSwitch.Enabled)
                Trace.WriteLine("ISZL.Server.Configuration.Create: exit");
            return this;
        }

        /// <summary>
        /// The setting's text: the section's attribute of that name, else the value of its add
        /// child with that key; null when neither is there.
        /// </summary>
        private static string Read(XmlNode section, string name)
        {
            string value = section.Attributes?[name]?.Value;
            if (value == null)
            {
                foreach (XmlNode child in section.ChildNodes)
                {
                    if (child.Name == "add" && child.Attributes?["key"]?.Value == name)
                        value = child.Attributes["value"]?.Value;
                }
            }
            if (verboseSwitch.Enabled && value != null)
                Trace.WriteLine($"ISZL.Server.Configuration: {name} = {value}");
            return value;
        }

        private static int ReadInt(XmlNode section, string name, int defaultValue)
        {
            var text = Read(section, name);
            return text == null ? defaultValue : (int)ParseNumber(text, name);
        }

        private static double ParseNumber(string text, string name)
        {
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                throw new ConfigurationErrorsException($"ISZL.Server: значение параметра {name}=\"{text}\" не является числом.");
            return value;
        }
    }
}
