/*
 * Holds one incoming packet's broker metadata, decoded body and message log entry. It is built
 * either from broker properties, with no log entry, or from a log entry, which it saves in state 0
 * and from whose linked receive object it copies the metadata. Success and Error stamp LoadingEnd,
 * set the log state to 1 or 2 and save.
 */
using PriteTra.Expression;
using ISZL.Entities;
using RabbitMQ.Client;
using System;
using System.Text;

namespace ISZL.Server
    {
    internal class SyncObject
        {

        public readonly string MessageId;
        public readonly string MessageType;
        public readonly string ServerName;
        public readonly string ContentEncoding;
        public readonly string CorrelationId;
        public readonly INTEGRATION_MESSAGE_LOG MessageLogItem;
        /// <summary>
        /// Leaves MessageLogItem null. The body comes from content here or later from SetBody.
        /// </summary>
        public SyncObject(IBasicProperties properties, string content = null)
            {
            this.LoadingStart = LocalConfiguration.GetDateTime();
            this.MessageId = properties.MessageId;
            this.MessageType = properties.Type;
            this.ServerName = properties.AppId;
            this.ContentEncoding = properties.ContentEncoding;
            this.CorrelationId = properties.CorrelationId;
            this.Body = content;
            }

        public SyncObject(INTEGRATION_MESSAGE_LOG log)
            {
            this.LoadingStart = LocalConfiguration.GetDateTime();
            this.MessageLogItem = log;
            this.MessageLogItem.LoadingStart.Value = LoadingStart;
            this.MessageLogItem.MessageState.Value = 0;
            this.MessageLogItem.Save();
            // Reads the input message through the INTEGRATION_RABBIT_LOG step of the log. If it is
            // not a RABBIT_RECEIVE_OBJECT, the metadata and Body stay null.
            var t = log.GetAttribute(new PriteTra.Expression.Path(new ILexem[] { new PriteTra.Expression.StepAs("ISZL.INTEGRATION_RABBIT_LOG"), INTEGRATION_RABBIT_LOG.sipInputMessage }));
            var inc = t as RABBIT_RECEIVE_OBJECT;
            if (inc != null)
                {
                this.MessageId = inc.MessageID.Value;
                this.MessageType = inc.Type.Value;
                this.ServerName = inc.AppId.Value;
                this.ContentEncoding = inc.ContentEncoding.Value;
                this.CorrelationId = inc.CorrelationId.Value;
                this.Body = inc.Reply.Value;
                }
            }


        public string Body { get; private set; }
        public DateTime LoadingStart { get; private set; }
        public DateTime LoadingEnd { get; private set; }

        /// <summary>
        /// Decodes with the named ContentEncoding, or UTF-8 when none is set. An unknown encoding
        /// name makes Encoding.GetEncoding throw.
        /// </summary>
        public void SetBody(byte[] byteContent)
            {
            Encoding encoding = Encoding.UTF8;
            if(!string.IsNullOrEmpty(ContentEncoding))
                {
                encoding = Encoding.GetEncoding(ContentEncoding);
                }
            this.Body = encoding.GetString(byteContent);
            }

        public void Success()
            {
            LoadingEnd = ISZL.Entities.LocalConfiguration.GetDateTime();
            MessageLogItem.LoadingEnd.Value = LoadingEnd;
            MessageLogItem.MessageState.Value = 1;
            MessageLogItem.Save();
            }
        public void Error()
            {
            LoadingEnd = ISZL.Entities.LocalConfiguration.GetDateTime();
            MessageLogItem.LoadingEnd.Value = LoadingEnd;
            MessageLogItem.MessageState.Value = 2;
            MessageLogItem.Save();
            }
        }
    }
