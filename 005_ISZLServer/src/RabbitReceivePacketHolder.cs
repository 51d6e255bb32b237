/*
 * Takes incoming integration packets, checks each against the verification patterns loaded at
 * start, validates it against an XSD schema, runs the pattern's stored procedure and stores the
 * replies as send objects for outgoing queues. OnStart reads the patterns from the import settings
 * XML into the cache. Prepare looks a packet up by its upper-cased message type and finds the
 * reply queue through SyncServersHolder, first by app id and then by organization code. It
 * validates under the "FLK" lock, runs the procedure and sends the answer, and can forward the
 * body to a second organization's server. CreateAnswer builds the reply XML and
 * CreateRabbitSendObject saves it and links it to the message log. ValidationCallBack gathers
 * schema errors into validationErrors, which holds a list only while the locked validation step
 * runs.
 */
using PriteTra.Common;
using PriteTra.Parsing;
using ISZL.Entities;
using ISZL.ImportData.SaveFileJobs;
using ISZL.Processes;
using RabbitMQ.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using VCLib.Common;
using VCLib.Common.Logging;
using PriteTra.Processes;
using PriteTra.Common.Collections;
using PriteTra.Threading;

namespace ISZL.Server 
	{
    /// <summary>
    /// Cache of verification patterns keyed by message type. OnStart replaces its contents as a
    /// whole, and Prepare reads them through TryGetValue.
    /// </summary>
    internal class RabbitReceivePacketHolder : CachedDataHolder<string, RabbitReceivePacketHolder.VerificationPattern>
        {
        /// <summary>
        /// One entry of the settings file. Name is the key, which is Pattern with ^ and $ removed.
        /// Schema is an XSD file name relative to ImportDataProcess.ImportSettingsPath. ORG and
        /// ORGTO are optional XPath expressions evaluated against the packet's root element.
        /// </summary>
        public class VerificationPattern
            {
            public string Name { get; private set; }
            public string Pattern { get; private set; }
            public string Schema { get; private set; }
            public string Procedure { get; private set; }
            public string ORG { get; private set; }
            public string ORGTO { get; private set; }

            public VerificationPattern(string name,string pattern,string schema,string procedure, string org, string orgto)
                {
                this.Name = name;
                this.Pattern = pattern;
                this.Schema = schema;
                this.Procedure = procedure;
                this.ORG = org;
                this.ORGTO = orgto;
                }
            }

        /// <summary>
        /// Registered in GetProcessKeys and matched by the switch in Prepare; any other process
        /// name is aborted.
        /// </summary>
        public const string RabbitReceiveProcessName = "RabbitReceivePacketProcess";
        public static readonly ComponentKey Key = new ComponentKey("ISZL", "RabbitReceivePacketHolder");

        /// <summary>
        /// Set in Initialize. Prepare gets the SyncServersHolder from it to map app ids and
        /// organization codes to sync servers.
        /// </summary>
        private ComponentInfo _syncServersHolder;
        /// <summary>
        /// Prepare wraps schema validation, which writes to the shared validationErrors field
        /// through ValidationCallBack, in Wait and Set on the key "FLK".
        /// </summary>
        private readonly Locker<string> FLKlocker = new Locker<string>();

        [ThreadStatic]
        private List<SynchronizationHolder.XmlError> validationErrors = new List<SynchronizationHolder.XmlError>();
        public static object lock_obj = new object();

        public RabbitReceivePacketHolder()
            {
            Description = "";
            }

        public override void Initialize(ComponentInfo info)
            {
            base.Initialize(info);
            // Only the component info is kept here; the holder instance itself is fetched on each
            // Prepare call.
            _syncServersHolder = info.Provider.GetComponentInfo(SyncServersHolder.Key);
            }

        public override List<ProcessKey> GetProcessKeys()
            {
            // Adds this holder's own process name to the base keys so that Prepare receives
            // RabbitReceivePacketProcess runs.
            var _processKeys = base.GetProcessKeys();
            _processKeys.Add(new ProcessKey(RabbitReceiveProcessName, null));
            return _processKeys;
            }

        protected override void OnStart(Dictionary<string, object> data)
            {
            base.OnStart(data);
            string importSettingsPath = ImportDataProcess.FilenameSettingsPath;

            var verPatterns = new Dictionary<string, VerificationPattern>();

            // A missing settings file is only logged here; the XDocument.Load below then fails and
            // start-up stops with the wrapped exception.
            if (!File.Exists(importSettingsPath)) TraceWrapper.WriteLine($"Файл {importSettingsPath} не найден!", "RabbitReceivePacketHolder", LogLevel.Error);
            XDocument xdoc = null;
            try
                {
                xdoc = XDocument.Load(importSettingsPath);
                }
            catch (Exception ex)
                {
                throw new Exception($"Ошибка при загрузке файла {importSettingsPath} в виде XML.", ex);
                }
            // Expects the settings/verificationRabbitPatterns element. Each child must have
            // pattern, procedure and schema attributes; org and orgto may be absent and then stay
            // null.
            foreach (var x in xdoc.Element("settings").Element("verificationRabbitPatterns").Elements())
            {
                string pattern = x.Attribute("pattern").Value;
                string t = null;
                string xs = null;
                string xp = null;
                try {
                    // Builds the key by removing every ^ and $ character anywhere in the pattern,
                    // e.g. "^REFERRAL$" gives "REFERRAL". Prepare looks keys up with the message
                    // type upper-cased.
                    t = pattern.Replace("^", "").Replace("$", "");
                    xp = x.Attribute("procedure").Value;
                    xs = x.Attribute("schema").Value;
                    // A missing required attribute (null reference) or a duplicate key
                    // (Dictionary.Add) throws. That error is wrapped with the key, pattern and
                    // schema, and it aborts the whole start.
                    verPatterns.Add(t, new VerificationPattern(t, pattern, xs, xp, x.Attribute("org")?.Value, x.Attribute("orgto")?.Value));
                    }
                catch (Exception ex) {
                    throw new Exception($"Ошибка добавления структуры паттерна. Ключ:{t}, паттерн - {pattern}, схема - {xs}", ex);
                }
            }
            
            // The cache is swapped only after every entry has parsed, so a failing entry leaves
            // the previous contents in place.
            innerHashtable = verPatterns;
            }

        public override void Prepare(Process process, ProcessOutput processOutput)
            {
            switch (process.Name)
                {
                case (RabbitReceiveProcessName):
                    { 
                        string procBody = null;
                        // process.Object is either a BasicGetResult for a message just taken from
                        // the broker, or a SyncObject for a message already in the log that is
                        // being processed again.
                        BasicGetResult result = process.Object as BasicGetResult;
                        SyncObject item = null;
                        SYNC_SERVERS server = null;
                        string orgId = string.Empty;
                        try
                            {
                            if (result != null)
                                {
                                // Runs the "RabbitReceiveObject" process to turn the broker result
                                // into a RABBIT_RECEIVE_OBJECT. A new INTEGRATION_RABBIT_LOG is
                                // then linked to it; the SyncObject constructor saves that log and
                                // copies the message fields from it.
                                Process incomProcess = new Process("RabbitReceiveObject", result);
                                var inObject = incomProcess.Run()[incomProcess] as RABBIT_RECEIVE_OBJECT;
                                var integrationLog = INTEGRATION_RABBIT_LOG.GetInstance() as INTEGRATION_RABBIT_LOG;
                                ((INTEGRATION_MESSAGE_LOG)integrationLog).InputMessageID.Value = inObject.RabbitReceiveObjectID.Value;
                                integrationLog.SetAttribute(INTEGRATION_RABBIT_LOG.sipInputMessage, inObject);
                                item = new SyncObject((INTEGRATION_MESSAGE_LOG)integrationLog);
                                }
                            else
                                {
                                // For an existing SyncObject, the log item is fetched again with
                                // its required attributes so that its stored state is current
                                // before it is updated.
                                item = (SyncObject)process.Object;
                                item.MessageLogItem.FetchAttributes = item.MessageLogItem.GetRequiredAttributes(new MoInfoContext());
                                item.MessageLogItem.Fetch();
                                }
                            item.MessageLogItem.UpdateDate.Value = DateTime.Now;
                            //Обратка очереди ServerName
                            var holder = _syncServersHolder.Get<SyncServersHolder>();
                            // The sync server matching the sender's app id gives procBody, the
                            // queue that replies go to. If none is found, procBody stays null
                            // until the organization lookup below.
                            server = holder.GetServerByAppId(item.ServerName);
                            if (server!=null)
                                {
                                procBody = server.ServerName.Value;
                                }
                            // Types with no pattern go to the final else branch, which answers
                            // with error 400.
                            if (TryGetValue(item.MessageType.ToUpper(), out var inc)) // Если пакет с данным типом вообще обрабатывается нашей службой
                                {
                                var data = XDocument.Parse(item.Body); // Читаем входящий XML
                                // An MCOD on the log item is taken as the organization. Otherwise
                                // it is read with the pattern's ORG XPath, and the value found is
                                // written back into CODE_MO of the stored input message.
                                if (!string.IsNullOrEmpty(((IProvideMoInfo)item.MessageLogItem).MCOD)) // все пакеты кроме идентификаций
                                    {
                                    orgId = ((IProvideMoInfo)item.MessageLogItem).MCOD;
                                    }
                                else
                                    {
                                    var orgElem = string.IsNullOrEmpty(inc.ORG) ? null : data.Root.XPathSelectElement(inc.ORG);
                                    if (!string.IsNullOrEmpty(orgElem?.Value))
                                        {
                                        orgId = orgElem.Value;
                                        if (item.MessageLogItem is INTEGRATION_RABBIT_LOG log)
                                            {
                                            RABBIT_RECEIVE_OBJECT input = log.GetAttribute(INTEGRATION_RABBIT_LOG.sipInputMessage) as RABBIT_RECEIVE_OBJECT;
                                            if (input != null)
                                                {
                                                input.CODE_MO.Value = orgId;
                                                log.SetAttribute(INTEGRATION_RABBIT_LOG.sipInputMessage, input);
                                                }
                                            }
                                        }
                                    }
                                // Falls back to the organization's server only when the app id
                                // gave no queue. An unknown organization throws, and the catch
                                // block then has no procBody to reply to.
                                if (string.IsNullOrEmpty(procBody) && !string.IsNullOrEmpty(orgId))
                                    { //Если входящий пакет предназначен для кокой-то О, узнаем сервер этой О
                                    server = holder.GetServerByLpu(orgId);
                                    if (server == null)
                                        {
                                        throw new Exception($"Загрузка {inc.Name}. Appid {item.ServerName}. Не найден сервер синхронизации для организации с кодом {orgId}.");
                                        }
                                    procBody = server.ServerName.Value;
                                    }
                                SYNC_SERVERS orgToServer = null;
                                string orgTo = null;
                                // When ORGTO is configured, a non-empty value must map to a server
                                // or processing throws. An empty value is answered with error 400
                                // and the case ends there.
                                if (!string.IsNullOrEmpty(inc.ORGTO)) // Если указан орг-получатель
                                    {
                                    orgTo = data.Root.XPathSelectElement(inc.ORGTO)?.Value;
                                    if (!string.IsNullOrEmpty(orgTo))
                                        {
                                        orgToServer = holder.GetServerByLpu(orgTo);
                                        if (orgToServer == null)
                                            {
                                            throw new Exception($"Загрузка {inc.Name}. Очередь {item.ServerName}, ORG {orgId}. Не найден сервер синхронизации для тега ORGTO {orgTo}.");
                                    }
                                    }
                                    else
                                        {
                                        List<SynchronizationHolder.XmlError> errors = new List<SynchronizationHolder.XmlError>
                                            {
                                            new SynchronizationHolder.XmlError{CODE = 400, COMMENT = $"Загрузка {inc.Name}, очередь {item.ServerName}, ORG {orgId}. Пустое значение тега {inc.ORGTO}." }
                                            };
                                        var isok = SynchronizationHolder.CreateISZLError(item, errors.Select(v => new StringLoaderError(v)));
                                        var answer = CreateAnswer(errors, item);
                                        if (!string.IsNullOrEmpty(procBody))
                                            {
                                            CreateRabbitSendObject(answer, item, procBody);
                                            }
                                        processOutput[process] = isok;
                                        // break leaves the switch case, so neither validation nor
                                        // the stored procedure runs for this packet.
                                        break;
                                        }
                                    }
                                // Progress goes through 0, 10, 30 and 100 as the stages pass.
                                process.SetProcesStatus(0, $"Загрузка {item.MessageType.ToUpper()}");
                                process.SetProcesStatus(10, "Проведение ФЛК контроля...");
                                string procCode = string.Empty;
                                string xmlError = null;
                                try
                                    {
                                    // Everything up to the finally block runs between Wait and Set
                                    // on "FLK". A break or exception inside still reaches the
                                    // finally, so Set always follows Wait.
                                    FLKlocker.Wait("FLK");
                                    validationErrors = new List<SynchronizationHolder.XmlError>();
                                    // The schema path is the settings folder combined with the
                                    // pattern's Schema. set.Add loads the file, so an unreadable
                                    // schema throws into the outer catch.
                                    var importSettingsPath = Path.Combine(ImportDataProcess.ImportSettingsPath, inc.Schema);
                                    if (!string.IsNullOrEmpty(importSettingsPath))
                                        {
                                            XmlSchemaSet set = new XmlSchemaSet();
                                        set.Add(null, importSettingsPath);
                                        // Validate reports each problem to ValidationCallBack,
                                        // which keeps only errors. If any were collected, they are
                                        // answered and logged, and the packet is not passed to the
                                        // stored procedure.
                                        data.Validate(set, ValidationCallBack);
                                        if (validationErrors.Count > 0)
                                            {
                                            xmlError = CreateAnswer(validationErrors, item);
                                            var isok = SynchronizationHolder.CreateISZLError(item, validationErrors.Select(e => new StringLoaderError(e)));
                                            CreateRabbitSendObject(xmlError, item, procBody);
                                            processOutput[process] = isok;
                                            break;
                                            }
                                        procCode = inc.Procedure;
                                        }
                                    else
                                        {
                                        throw new Exception(string.Format("Загрузка {0}. Не найден файл xsd: {1}", inc.Name.ToUpper(), importSettingsPath));
                                        }
                                    }
                                finally
                                    {
                                    // Cleared so the next call starts from a fresh list set inside
                                    // the lock.
                                    validationErrors = null;
                                    FLKlocker.Set("FLK");
                                    }
                                process.SetProcesStatus(30, "Загрузка файла...");
                                bool? isOk = null;
                                string xml = null;

                                Hashtable parameters = new Hashtable();

                                // The body is passed as parameter "x" with any encoding="utf-8"
                                // declaration removed, matched without regard to case.
                                var p = PriteTra.Parsing.Parser.Current.CreateParameter("x", Regex.Replace(item.Body, "encoding=\"utf-8\"", "", RegexOptions.IgnoreCase));

                                // Uses the Xml DbType on every dialect except MSSQL2000, which has
                                // no xml column type.
                                if (Parser.Current.DialectName != "MSSQL2000")
                                    {
                                    p.DbType = DbType.Xml;
                                    }
                                parameters.Add(p.ParameterName, p);
                                //Запуск хранимки
                                PriteTra.Processes.ExecStoredProcedureProcess.Create(procCode, (BaseObject)null, (System.Collections.IDictionary)parameters, new[] { new PriteTra.Processes.ExecStoredProcedureProcess.ResultHandler((p, po, reader) =>
                                {
                                    if (reader.Read())
                                    {
                                        isOk = reader.GetValue(0) as bool?; xml = reader.GetValue(1) as string;
                                    }
                                    return PriteTra.Processes.ExecStoredProcedureProcess.Next.Continue;
                                }) }).Run();
                                bool sendAnsError = false;
                                bool error = true;
                                // Only an explicit false is a failure. The reply XML must then be
                                // a root of ERR elements, each with CODE and COMMENT; a CODE that
                                // is not an integer makes int.Parse throw into the catch. For
                                // example <ERR><CODE>5</CODE><COMMENT>bad</COMMENT></ERR> gives
                                // one error with code 5.
                                if (isOk.HasValue && isOk.Equals(false))
                                    {
                                    sendAnsError = true;
                                    XDocument importErrors = XDocument.Parse(xml);
                                    List<SynchronizationHolder.XmlError> errors = importErrors.Root.Elements("ERR").Select(e => new SynchronizationHolder.XmlError
                                        { CODE = int.Parse(e.Element("CODE").Value), COMMENT = e.Element("COMMENT").Value}).ToList();
                                    // error starts as true and takes the value returned by
                                    // CreateISZLError only on this path. It becomes the process
                                    // output below.
                                    error = SynchronizationHolder.CreateISZLError(item, errors.Select(e=>new StringLoaderError(e)));
                                    string ans = CreateAnswer(errors, item);
                                    CreateRabbitSendObject(ans, item, procBody);
                                    }
                                else
                                    {
                                    // Marks the log as state 1. The procedure's own XML is sent as
                                    // the answer when present; otherwise a generic OK answer is
                                    // built and sent only if a reply queue is known.
                                    item.Success();
                                    if (string.IsNullOrEmpty(xml))
                                        {
                                        string ans = CreateAnswer(null, item);
                                        if (!string.IsNullOrEmpty(procBody))
                                            {
                                            CreateRabbitSendObject(ans, item, procBody);
                                            }
                                        }
                                    else
                                        {
                                        CreateRabbitSendObject(xml, item, procBody);
                                        }
                                    }
                                // Forwarding happens only when the import did not fail. The
                                // original body goes to the ORGTO server if its ServerType is not
                                // 2 or it is a different server from the sender's.
                                if (!sendAnsError)
                                    {
                                    // Если есть второй адрес для отсылки пакета, который внезапно оказался валидным и успешно загрузился - отсылаем
                                    if (orgToServer != null && (orgToServer.ServerType.Value != 2 || !orgToServer.EqualsTo(server)))
                                        {
                                        // True when the ORGTO server's name equals the app id the
                                        // packet came from.
                                        bool equalsInNetwork = orgToServer.ServerName.Value == item.ServerName;
                                        process.SetProcesStatus(30, $"Загрузка файла {inc.Name}...");
                                        // CANCEL_HOSPITALISATION_REFERRAL is not forwarded when it
                                        // stays in the same network, nor when it leaves the
                                        // network but ORG equals ORGTO. For example, with
                                        // equalsInNetwork false, orgId "A" and orgTo "B", it is
                                        // forwarded; every other type is forwarded whenever the
                                        // outer condition holds.
                                        if (inc.Name == "CANCEL_HOSPITALISATION_REFERRAL"
                                            && !equalsInNetwork && orgId == orgTo)
                                            {
                                            //pass
                                            }
                                        else if (!(inc.Name == "CANCEL_HOSPITALISATION_REFERRAL" && equalsInNetwork))
                                            {
                                            // Success is called again, so LoadingEnd is stamped
                                            // again and the log is saved before the forward.
                                            item.Success();
                                            CreateRabbitSendObject(item.Body, item, orgToServer.ServerName.Value);
                                            }
                                        }
                                    }
                                processOutput[process] = error;
                                process.SetProcesStatus(100, "Готово...");
                                }
                            else
                                {
                                // Unknown message type. It is logged with error 400 and an
                                // exception, and answered only when the app id resolved to a reply
                                // queue.
                                var errors = new List<SynchronizationHolder.XmlError>
                                    {
                                    new SynchronizationHolder.XmlError{
                                        CODE = 400,
                                        COMMENT = string.Format("Не известный тип пакета {0}", item.MessageType)
                                        }
                                    };
                                var isok = SynchronizationHolder.CreateISZLError(item, errors.Select(e => new StringLoaderError(e)),
                                    new Exception(string.Format("Ошибка => Не известный тип пакета {0}", item.MessageType)));
                                if (!string.IsNullOrEmpty(procBody))
                                {
                                    string ans = CreateAnswer(errors, item);
                                    CreateRabbitSendObject(ans, item, procBody);
                                }
                                processOutput[process] = isok;
                                }
                            }
                        catch (Exception ex)
                            {
                            // Any failure is answered with code 500 and the message id, so the
                            // sender gets a reply. loop_timeout asks the caller to wait 60 seconds
                            // before the next pass. If the failure happened before item was set,
                            // it is logged and the original exception is passed on.
                            if (item == null)
                                {
                                TraceWrapper.WriteLine($"Ошибка при получении пакета. Ошибка=> {ex}", "RabbitReceivePacketHolder", LogLevel.Error);
                                throw;
                                }
                            List<SynchronizationHolder.XmlError> errors = new List<SynchronizationHolder.XmlError>
                                {
                                new SynchronizationHolder.XmlError{
                                    CODE = 500,
                                    COMMENT = string.Format("Ошибка при обработке пакета с иденификатором {0} Обратитесь в тех. поддержку", item.MessageId)
                                    }
                                };
                            var isok = SynchronizationHolder.CreateISZLError(item, errors.Select(e => new StringLoaderError(e)),
                                new Exception("RabbitReceivePacketHolder - не удалось отправить сообщение.", ex));
                            string ans = CreateAnswer(errors, item);
                            if (!string.IsNullOrEmpty(procBody))
                                {
                                CreateRabbitSendObject(ans, item, procBody);
                                }
                            processOutput[process] = isok;
                            processOutput["loop_timeout"] = TimeSpan.FromSeconds(60);
                            }
                        break;
                    }
                default:
                    // Any process name other than RabbitReceiveProcessName is rejected.
                    process.Abort("Обработчик подписан на неизвестный процесc.");
                    break;
                }
            }

        /// <summary>
        /// Builds the reply XML text. A null or empty error list means success. TFomsRegional =
        /// "10" selects the ANSWER/HEADER/BODY layout with the queue name and message id; any other
        /// value gives a bare ANSWER "OK" or an FLK_P document with one PR per error.
        /// </summary>
        public static string CreateAnswer(List<SynchronizationHolder.XmlError> valErrors, SyncObject so)
            {
            string tfomsregional = ConfigurationManager.AppSettings["TFomsRegional"];
            XDocument answer;
            if (valErrors == null || valErrors.Count == 0)
                {
                if (tfomsregional != null && tfomsregional.Equals("10"))
                    {
                    answer = new XDocument(
                            new XElement("ANSWER",
                                new XElement("HEADER",
                                    new XElement("QUEUE_NAME", so.ServerName),
                                    new XElement("TYPE", "Answer"),
                                    new XElement("MESSAGE_ID", so.MessageId)
                                    ),
                                new XElement("BODY",
                                    new XElement("RESULTS",
                                        new XElement("RESULT", "OK")
                                        ))));
                    }
                else
                    {
                    answer = new XDocument(new XElement("ANSWER", "OK"));
                    }
                }
            else
                {
                if (tfomsregional != null && tfomsregional.Equals("10"))
                    {
                    answer = new XDocument(
                        new XElement("ANSWER",
                            new XElement("HEADER",
                                new XElement("QUEUE_NAME", so.ServerName),
                                new XElement("TYPE", "Answer"),
                                new XElement("MESSAGE_ID", so.MessageId)
                                ),
                            new XElement("BODY",
                                new XElement("RESULTS",
                                    new XElement("RESULT", "ERROR"),
                                    valErrors.Select(x=> new XElement("ERROR_RESULT",
                                        new XElement("RESULT_CODE", x.CODE),
                                        new XElement("RESULT_NAME", x.COMMENT)
                                        )))
                                ))
                        );
                    }
                else
                    {
                    answer = new XDocument(
                        new XElement("FLK_P",
                            new XElement("FNAME", so.MessageType),
                            valErrors.Select(x=>
                            new XElement("PR",
                                new XElement("OSHIB", x.CODE),
                                new XElement("ID_PAC", x.ID_PAC),
                                new XElement("NPOLIS", x.NPOLIS),
                                new XElement("ENP", x.ENP),
                                new XElement("N_ZAP", string.Empty),
                                new XElement("COMMENT", x.COMMENT)
                                )
                            )));
                    }
                }
            // Removes every element whose text, including all descendants, is empty. For example
            // N_ZAP is always dropped, and ID_PAC, NPOLIS or ENP are dropped when the error did
            // not set them.
            answer.Descendants().Where(e => string.IsNullOrEmpty(e.Value)).Remove();
            answer.Declaration = new XDeclaration("1.0", "utf-8", null);
            // XDocument.ToString leaves out the declaration, so it is added by hand in front of
            // the XML text.
            return answer.Declaration.ToString()
                + Environment.NewLine + answer.ToString();
            }

        /// <summary>
        /// Called by XDocument.Validate for each schema problem; warnings are ignored. The sender
        /// is the failing element, or an attribute whose parent element is used instead. Each error
        /// gets code 902, and ID_PAC, NPOLIS and ENP are taken from child elements of that
        /// element's parent, so from its siblings, when they have a value.
        /// </summary>
        private void ValidationCallBack(object sender, ValidationEventArgs e)
            {
            if (e.Severity == XmlSeverityType.Error)
                {
                XElement i = sender as XElement ?? ((XObject)sender).Parent;
                SynchronizationHolder.XmlError error = new SynchronizationHolder.XmlError
                    {
                    CODE = 902,
                    COMMENT = e.Message
                    };
                var idpac = i.Parent?.XPathSelectElement("ID_PAC");
                if (!string.IsNullOrEmpty(idpac?.Value))
                    {
                    error.ID_PAC = idpac.Value;
                    }
                var npolis = i.Parent?.XPathSelectElement("NPOLIS");
                if (!string.IsNullOrEmpty(npolis?.Value))
                    {
                    error.NPOLIS = npolis.Value;
                    }
                var enp = i.Parent?.XPathSelectElement("ENP");
                if (!string.IsNullOrEmpty(enp?.Value))
                    {
                    error.ENP = enp.Value;
                    }
                validationErrors.Add(error);
                }
            }

        /// <summary>
        /// Stores a reply or forwarded message as a RABBIT_SEND_OBJECT for the given queue. Empty
        /// content and type become placeholder text, and the correlation id is kept as OwnerID.
        /// After saving, the message log points to it through OutputMessageID. Save failures are
        /// only logged, so callers carry on as if the message were sent.
        /// </summary>
        internal static void CreateRabbitSendObject(string content, SyncObject so, string queue)
            {
            var item = (RABBIT_SEND_OBJECT)BaseObject.GetInstance("ISZL.RABBIT_SEND_OBJECT", true);
            item.QueueName.Value = queue;
            item.Content.Value = string.IsNullOrEmpty(content) ? "Empty content" : content;
            item.MessageID.Value = so.MessageId;
            item.ContentEncoding.Value = so.ContentEncoding;
            item.Type.Value = string.IsNullOrEmpty(so.MessageType) ? "Empty type" : so.MessageType;
            item.OwnerID.Value = so.CorrelationId;
            try
                {
                item.Save();
                so.MessageLogItem.OutputMessageID.Value = item.RabbitSendObjectID.Value;
                so.MessageLogItem.Save();
                }
            catch (Exception ex)
                {
                TraceWrapper.WriteLine($"Ошибка сохранения RABBIT_SEND_OBJECT. MessageId {so.MessageId} Ошибка=> {ex.ToString()}");
                }
            }
        }
    }
