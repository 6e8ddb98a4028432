using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

using System.IO;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Error;

using Elravo.Common.Util;
using Elravo.Common.DI;
using System.Runtime.CompilerServices;
using Elravo.Common.Base;
using System.Threading;
using System.Threading.Tasks;
using BfLogger;

namespace Elravo.Common.Log
{
    /// <summary>
    /// This is an LogOutput class and instance is singleton.
    /// </summary>
    public class LogOutput : DisposableBase
    {
        /// <summary>
        /// LogOutput object
        /// it is singleton object on one process
        /// </summary>
        protected static LogOutput logOutput = null;

        /// <summary>
        /// output file encoding setting
        /// </summary>
        private static Encoding Encoding = Encoding.UTF8;
        private string logFilePath;
        private IExecutionEnvironmentInfo env;
        private IFileIO fileIO;
        private SemaphoreSlim sem = new SemaphoreSlim(1);
        private readonly Queue<string> _logQueue = new Queue<string>();
        private readonly object _lockObject = new object();
        private readonly CancellationTokenSource _logEndCTS = new CancellationTokenSource();
        private Task initializeTask = null;
        private bool disposed = false;
        static private Func<string, string> appInfo = null;

        private BfLogger.IBfPlatformLib jalvevikLib = null;
        /// <summary>
        /// Bit flag for log output type setting
        /// </summary>
        public const uint TypeMethodTrace = 0x00000001;
        /// <summary>
        /// Bit flag for log output type setting
        /// </summary>
        public const uint TypeDebug = 0x00000002;
        /// <summary>
        /// Bit flag for log output type setting
        /// </summary>
        public const uint TypeAnalysis = 0x00000004;
        /// <summary>
        /// Bit flag for log output type setting
        /// </summary>
        public const uint TypeCritical = 0x00000008;

        /// <summary>
        /// Bit flag for external module log outputsetting
        /// </summary>
        public const uint TypeExternalModule = 0x00000010;

        /// <summary>
        /// Type for error logs (the ADK layer's spelling of TypeCritical)
        /// </summary>
        public const uint ERROR = TypeCritical;

        /// <summary>
        /// Type for error logs (the notifier's spelling of TypeCritical)
        /// </summary>
        public const uint LogLevelError = TypeCritical;

        /// <summary>
        /// The name of the calling member, for the log's method field
        /// </summary>
        public static string GetMemberName([CallerMemberName] string memberName = "") => memberName;

        /// <summary>
        /// write debug log and wait until it is written
        /// </summary>
        public void Write(Event logEvent, params object[] objects) => WriteAsync(logEvent, objects).Wait();

        /// <summary>
        /// log event types which is used on WriteAsync
        /// </summary>
        public enum Event
        {
            /// <summary>
            /// none
            /// </summary>
            None = 0,
            /// <summary>
            /// start event
            /// </summary>
            Start,
            /// <summary>
            /// end event
            /// </summary>
            End,
            /// <summary>
            /// callback event
            /// </summary>
            Callback,
            /// <summary>
            /// exception event
            /// </summary>
            Exception,
            /// <summary>
            /// error event
            /// </summary>
            Error,
            Abend,
            ADK_IN,
            ADK_OUT,
            AHeadOfTime,
            Any,
            API,
            API_Effi,
            API_Enter,
            API_Exit,
            ApiEntry,
            ApiExitSuccess,
            ApiSystemError,
            APP_INFO,
            APPLICATION_INFO,
            ARRIVE,
            At_error,
            BfApi,
            BfInfo,
            BfLogError,
            BfTrace,
            BLACK_DISP_PANEL,
            BootingFinished,
            BusinessAnalysis,
            CALL_END_BY_EXCEPTION_AND_ERROR,
            CallbackReceive,
            CallbackStart,
            Called,
            CANCEL,
            CancelDialog,
            Catch,
            Command,
            CommandStart,
            Common,
            COMMON_ERROR,
            Complete,
            ConsoleOnly,
            Critical,
            DATA,
            Debug,
            DebugInfo,
            DebugInformation,
            Default,
            DefectInElravo,
            DEV_ERROR_STOP,
            DeviceError,
            DiagLogLevel_TraceCommand,
            DirLog,
            DoPaging,
            Dump,
            E,
            E002,
            E008,
            E_EXCEPTION,
            ElravoException,
            Else,
            EndMethod,
            Enter,
            ENTER_METHOD,
            Entering,
            Entrance,
            Entry,
            ERR,
            ERROR_GetDeviceStatus,
            ERROR_OCCURRED,
            ErrorLogMessage,
            ErrorMessageOutput,
            ErrorWhileExec,
            EVENT_TRACE_START_COMMAND,
            ExceptionError,
            ExceptionOccurred,
            Exit,
            EXIT_METHOD,
            Exiting,
            Failed,
            FAILED_UNHANDLED_EXCEPTION,
            Failure,
            Fatal,
            Finish,
            Finished,
            FUNC,
            FUNC_IN,
            FUNC_OUT,
            FunctionEnd,
            FunctionEnded,
            FunctionError,
            FunctionStart,
            FunctionStarted,
            GI,
            I,
            I001,
            I_INTERNAL,
            IfaxCancel,
            II,
            IN,
            Info,
            INFO_HIGH_LEVEL,
            INFORM_NORMAL,
            Information,
            Inside,
            Leave,
            LOG_DEBUG,
            LOG_ERROR,
            LOG_INFO,
            LOG_LEVEL_ERROR,
            LOG_LEVEL_INFO,
            LOG_LEVEL_WARNING,
            LogEnd,
            LOGGING,
            LogStart,
            LvError,
            MACHINE_ERROR,
            MES0003,
            MES0004,
            MES0005,
            MES0006,
            MES0012,
            MES0013,
            Message,
            Method,
            METHOD_ENTRY,
            METHOD_EXIT,
            METHOD_IN,
            METHOD_INVOKE,
            METHOD_OUT,
            MethodEnd,
            MethodStart,
            NoFilesToSave,
            Normal,
            NORMAL_DISP_PANEL,
            NotAssigned,
            O002,
            On,
            OPE_END,
            OPE_START,
            OperationEnd,
            OperationFailed,
            OperationStart,
            OtherLibException,
            OUT,
            PANEL_DISPLAYED,
            PARAMETER_CONFIRM,
            Print,
            ProcEnd,
            PROCESSED_ERROR,
            ProcessExit,
            ProcessFailed,
            ProcessStart,
            ProcException,
            PROCING_END,
            PROCING_START,
            ProcStart,
            Program,
            ProgressDialog,
            ProhibitOperation,
            PublicApi,
            REPORT_ERROR,
            Request,
            RESULT,
            Return,
            SendEmailGenericError,
            StartMethod,
            STEP_END,
            Success,
            System,
            SystemError,
            TECHNICAL_ERROR,
            Temporaily,
            THROW,
            Trace,
            TraceCommand,
            TraceMessageOutput,
            TraceView,
            Ui,
            UIException,
            UnExpectedError,
            Unknown,
            USER_ERROR,
            UserOperation,
            Verbose,
            Warn,
            Warning,
            WarningError,
            WorkFlow,
            WorkflowCommandParseFailed,
            WorkflowEventBackendSetFaild,
            WorkflowEventCreateWfFailed,
            WorkflowEventSendFailed,
            WorkflowEventSendSHC,
            WorkflowEventSetFailed,
            WorkflowEventStop,
            WorkflowEventWorkflowRequest,
            WorkflowStateBackFailed,
            ApiExit = API_Exit,
            DEBUG = Debug,
            END = End,
            ERROR = Error,
            error = Error,
            ErrorOccurred = ERROR_OCCURRED,
            EXCEPTION = Exception,
            EXCEPTION_ERROR = ExceptionError,
            EXIT = Exit,
            FUNCTION_END = FunctionEnd,
            FUNCTION_START = FunctionStart,
            INFO = Info,
            LEAVE = Leave,
            NONE = None,
            PROC_END = ProcEnd,
            PROC_START = ProcStart,
            START = Start,
            SUCCESS = Success,
            TRACE = Trace,
            TRACE_COMMAND = TraceCommand,
            UI = Ui,
            UnexpectedError = UnExpectedError,
            WARN = Warn,
            warning = Warning,
            発生 = 198,
        }

        /// <summary>
        /// Inject emedded object to LogOutput class for log purpose
        /// </summary>
        /// <param name="_appInfo"></param>
        public static void AppInfoInjector(Func<string, string> _appInfo)
        {
            appInfo = _appInfo;
        }

        /// <summary>
        /// log file path (read-only)
        /// </summary>
        public string LogFilePath
        {
            get { return logFilePath; }
        }

        /// <summary>
        /// log writer start up
        /// </summary>
        /// <param name="logFilePath">log file path</param>
        async private Task StartLogWriterAsync(string logFilePath, IFileIO fileIO, CancellationToken ct)
        {
            Stream fileStream;
            if (fileIO != null)
            {
                fileStream = await fileIO.GetFileStream(logFilePath, FileOpenMode.Append, FileAccessMode.Write);

            using (Stream logStream = fileStream)
            using (StreamWriter writer = new StreamWriter(logStream, Encoding))
            {
                while (true)
                {
                    try
                    {
                        await Task.Delay(TimeSpan.FromMilliseconds(1000), ct).ConfigureAwait(false);
                        lock (_lockObject)
                        {
                            while (_logQueue.Count > 0)
                            {
                                writer.WriteAsync(_logQueue.Dequeue()).Wait(ct);
                            }
                            writer.FlushAsync().Wait(ct);
                        }

                        ct.ThrowIfCancellationRequested();
                    }
                    catch (OperationCanceledException oe)
                    {
                        writer.WriteAsync(string.Format("******************** Log write is canceled [{0}] *********************", oe)).Wait(ct);
                        break;
                    }
                    catch (IOException)
                    {
                        break;
                    }
                    catch (Exception ex)
                    {
                        writer.WriteAsync(string.Format("******************** Log write had an exception [{0}] - [{1}] [{2}] *********************", _logQueue.Count, ex.Message, ex)).Wait(ct);
                        break;
                    }
                    finally
                    {
                        await writer.FlushAsync();
                    }
                }
            }
            }
        }

        /// <summary>
        /// Constructor is separated from usual class design pattern.
        /// 
        /// This is because static constructor is called static method, intentionally declared instance constructor.
        /// </summary>
        protected LogOutput()
        {
            //set default value 
#if DEBUG
            OutputFlag = TypeCritical;
#elif NATIVE || WINDOWS_PHONE
            OutputFlag = TypeCritical;
#else
            OutputFlag = TypeCritical;
#endif

            try
            {
                //this is singleton object on one process
                env = RDI.Resolve<IExecutionEnvironmentInfo>();
                fileIO = RDI.Resolve<IFileIO>();
                initializeTask = Task.Run(async () =>
                {
                    //Loading log output config information, invisible to use external static property directly.                    
                    await UpdateOutputFlag().ConfigureAwait(false);

                    if (logFilePath == null)
                    {
                        //Creating file, invisible to use external file.
                        await CreateLogFile().ConfigureAwait(false);
                    }
                    //ログライター起動
                    StartLogWriterAsync(logFilePath, fileIO, _logEndCTS.Token);

                    if (BfLogger.BDI.IsRegistered<BfLogger.IBfPlatformLib>())
                    {
                        jalvevikLib = BfLogger.BDI.Resolve<BfLogger.IBfPlatformLib>();
                    }
                });
            }
            catch (Exception)
            {
                //exception case
                //not initialize
            }
        }

        /// <summary>
        /// Resolves the external log library if it is not set yet.
        /// </summary>
        public static void InitJalvevikLib()
        {
            if (LogOutput.GetInstance().jalvevikLib == null && BfLogger.BDI.IsRegistered<BfLogger.IBfPlatformLib>())
            {
                LogOutput.GetInstance().jalvevikLib = BfLogger.BDI.Resolve<BfLogger.IBfPlatformLib>();
            }
        }

        async private Task CreateLogFile()
        {
            await Task.Run(() =>
            {
                //make distinctive file name
                //current execution of program actual start date
                DateTime dt = DateTime.Now;
                string postFixOfFileName = "";
                postFixOfFileName = GetPostFixFromAppInfo();
                string fileName = dt.ToString("yyyyMMddHHmmss_ffff") + "_" + postFixOfFileName + ".log";
                string logFolder = string.Empty;
                
                if (RDI.IsRegistered<ISetLogFolder>())
                {
                    logFolder = RDI.Resolve<ISetLogFolder>()?.LogFolder;
                    if (string.IsNullOrEmpty(logFolder))
                    {
                        logFolder = fileIO.GetLogFolderPath().Result;
                    }
                }
                else
                {
                    logFolder = fileIO.GetLogFolderPath().Result;
                }
                
                // フォルダ作成
                if (!fileIO.DirectoryExists(logFolder).Result)
                {
                    fileIO.CreateDirectory(logFolder);
                }

                //create directory
                if (!fileIO.DirectoryExists(logFolder).Result)
                {
                    fileIO.CreateDirectory(logFolder);
                }
                
                logFilePath = Path.Combine(logFolder, fileName);
                if (!string.IsNullOrEmpty(logFilePath))
                {
                    using (Stream logFileStream = fileIO.GetFileStream(logFilePath, FileOpenMode.Create, FileAccessMode.ReadWrite).Result)
                    using (StreamWriter writer = new StreamWriter(logFileStream, Encoding))
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("[DateTime]");
                        builder.AppendLine(dt.ToString("r"));
                        builder.AppendLine("[PlatformInfo]");
                        builder.Append(env.GetPlatformInfo().ToString());
                        builder.AppendLine("[UserInfo]");
                        builder.Append(env.GetUserInfo().ToString());
                        builder.AppendLine(appInfo?.Invoke("[ApplicationInfo]") ?? "No ApplicationInfo");
                        writer.Write(builder.ToString());
                    }
                }
            }).ConfigureAwait(false);
        }

        async private Task UpdateOutputFlag()
        {
            await Task.Run(async () =>
            {
                string configFile = GetSettingFileName();

                try
                {
                    if (fileIO.FileExists(configFile).Result)
                    {
                        OutputFlag = 0;
                        LogOutputSettings settings = await fileIO.Deserialize<LogOutputSettings>(configFile);
                        if (settings.ANALYSIS)
                        {
                            this.OutputFlag |= TypeAnalysis;
                        }
                        if (settings.CRITICAL)
                        {
                            this.OutputFlag |= TypeCritical;
                        }
                        if (settings.DEBUG)
                        {
                            this.OutputFlag |= TypeDebug;
                        }
                        if (settings.METHODTRACE)
                        {
                            this.OutputFlag |= TypeMethodTrace;
                        }
                        if(settings.EXTERNALMODULE)
                        {
                            this.OutputFlag |= TypeExternalModule;
                        }
                    }
                    else
                    {
                        LogOutputSettings settings = new LogOutputSettings();
                        if ((OutputFlag & TypeAnalysis) != 0)
                        {
                            settings.ANALYSIS = true;
                        }
                        if ((OutputFlag & TypeCritical) != 0)
                        {
                            settings.CRITICAL = true;
                        }
                        if ((OutputFlag & TypeDebug) != 0)
                        {
                            settings.DEBUG = true;
                        }
                        if ((OutputFlag & TypeMethodTrace) != 0)
                        {
                            settings.METHODTRACE = true;
                        }
                        if((OutputFlag & TypeExternalModule) != 0)
                        {
                            settings.EXTERNALMODULE = true;
                        }
                        await fileIO.Serialize<LogOutputSettings>(configFile, settings);
                    }
                }
                catch (Exception)
                {
                    //依存先のPCL内でのファイルアクセス権限の問題により出力失敗したときは、CRITICALのみで記録するよう変更
                    OutputFlag = TypeCritical;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// This method returns unique setting file name.
        /// </summary>
        protected virtual string GetSettingFileName()
        {
            //Path of setting file.
            string configFile = string.Empty;

            if (RDI.IsRegistered<ISetLogFolder>())
            {
                configFile = RDI.Resolve<ISetLogFolder>().LogFolder ?? fileIO.GetLogFolderPath().Result;
            }
            else
            {
                configFile = fileIO.GetLogFolderPath().Result;
            }

            if (!fileIO.DirectoryExists(configFile).Result)
            {
                fileIO.CreateDirectory(configFile);
            }

            string fileName = this.GetType().Name + ".dat";

            return Path.Combine(new string[] { configFile, fileName });
        }

        /// <summary>
        /// This method returns singleton instance of LogOutput class.
        /// 
        /// This instance is initialized at first call of this method, 
        /// this class's constructor is called at this time.
        /// </summary>
        public static LogOutput GetInstance()
        {
            //if initialized
            var logOutputLocal = (logOutput != null) ? logOutput : new LogOutput();
            logOutput = logOutputLocal;

            return logOutputLocal;
        }

        /// <summary>
        /// Writable & readable attribute, target switch for log output.
        /// </summary>
        public virtual uint OutputFlag { get; set; }

        /// <summary>
        /// 渡されたオブジェクトをそのまま返します
        /// 致命的なエラー以外のログ出力を行う場合は本メソッドを使ってログ出力を行います
        /// ただし、通常ログ等のログに本メソッドを使用することは非推奨となります。
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object[] ObjectContainer(params object[] args)
        {
            return args;
        }

        /// <summary>
        /// Abbriviation of ObjectContainer
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object[] oc(params object[] args)
        {
            return args;
        }


        /// <summary>
        /// Set log fix value for JalveVik
        /// </summary>
        /// <param name="appUserStatus">ユーザーステータス</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="deviceSerialNo">デバイスシリアル番号</param>
        public void SetJalveVikOperationLogUserInfo(string appUserStatus = "--------", string deviceName = "", string deviceSerialNo = "")
        {
            jalvevikLib?.SetUserValue(appUserStatus, deviceName, deviceSerialNo);
        }

        /// <summary>
        /// Set device information to log for JalveVik
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="deviceSerialNo"></param>
        public void SetJalveVikOperationLogDeviceInfo(string deviceName = "", string deviceSerialNo = "")
        {
            jalvevikLib?.SetDeviceValue(deviceName, deviceSerialNo);
        }

        /// <summary>
        /// BFirstログをメモリ上に書き込む
        /// </summary>
        /// <param name="log">メモリ上に書き込むログ</param>
        static public async Task LogWriteAsync(Dictionary<string, string> log)
        {
            await GetInstance().WriteAsync(log).ConfigureAwait(false);       //initialize not need
            await GetInstance().WriteAsync(Event.None, "JalveVik Log ", TypeExternalModule, null, ObjectContainer(log)).ConfigureAwait(false);
        }

        /// <summary>
        /// BFirstログをメモリ上に書き込む
        /// </summary>
        /// <param name="log">メモリ上に書き込むログ</param>
        async public Task WriteAsync(Dictionary<string, string> log)
        {
            await Task.Run(() =>
            {
                jalvevikLib?.WriteLog(log);      //initialize not need
            });
        }

        /// <summary>
        /// Specify force upload
        /// 
        /// If exception occurs while upload process, this method return to original thread.
        /// </summary>
        static public async Task LogForceUpload()
        {           
            await GetInstance().ForceUpload().ConfigureAwait(false);
        }

        /// <summary>
        /// Specify force upload
        /// </summary>
        async public Task ForceUpload()
        {
            await Task.Run(() =>
            {
                jalvevikLib?.ForceUpload();
            });
        }

        /// <summary>
        /// write log is very simple way
        /// </summary>
        /// <param name="logEvent">event name. you can see on analysis.</param>
        /// <param name="message">embedded message.</param>
        /// <param name="type">output type flags. you can use bitwise operation to TypeDebug or TypeMethodTrace.</param>
        /// <param name="errorInfo">elravo error information</param>
        /// <param name="objects">containing objects to output. if you want to logging serveral objects. you should use ObjectContainer method.</param>
        /// <param name="category">category 類</param>
        /// <param name="action">action 動</param>
        /// <param name="label">label 区</param>
        /// <param name="mainValue">main value 本</param>
        /// <param name="subValue">sub value 値</param>
        /// <param name="callerFilePath">caller file path</param>
        /// <param name="callerMethod">caller method</param>
        /// <param name="callerLineNumber">caller line number</param>
        async static public Task LogWriteAsync(Event logEvent, string message, uint type = TypeDebug, ElravoErrorInfo errorInfo = null, object[] objects = null,
            string category = "", string action = "", string label = "", int mainValue = 0, int subValue = 0, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            //initialize will be called inside thought getter
            await GetInstance().WriteAsync(logEvent, message, type, errorInfo, objects, category, action, label, mainValue, subValue, callerFilePath, callerMethod, callerLineNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// write log with one or two plain objects in place of the object container
        /// </summary>
        static public Task LogWriteAsync(Event logEvent, string message, uint type, ElravoErrorInfo errorInfo, object obj, object obj2 = null,
            [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            return LogWriteAsync(logEvent, message, type, errorInfo, obj2 == null ? ObjectContainer(obj) : ObjectContainer(obj, obj2),
                callerFilePath: callerFilePath, callerMethod: callerMethod, callerLineNumber: callerLineNumber);
        }

        /// <summary>
        /// write debug log with a message and the objects to output
        /// </summary>
        static public Task LogWriteAsync(Event logEvent, string message, params object[] objects)
        {
            return LogWriteAsync(logEvent, message, TypeDebug, null, objects);
        }

        /// <summary>
        /// write debug log with an event and the objects to output; a leading string is the message
        /// </summary>
        public Task WriteAsync(Event logEvent, params object[] objects)
        {
            var message = objects?.FirstOrDefault() as string;
            var rest = message == null ? objects : objects.Skip(1).ToArray();
            return WriteAsync(logEvent, message ?? string.Empty, TypeDebug, null, rest?.Length > 0 ? rest : null);
        }

        /// <summary>
        /// write log asynchronously
        /// </summary>
        /// <param name="logEvent">log event flag</param>
        /// <param name="message">log message</param>
        /// <param name="type">log category flag</param>
        /// <param name="errorInfo">elravo error information</param>
        /// <param name="objects">log objects</param>
        /// <param name="category">category 類</param>
        /// <param name="action">action 動</param>
        /// <param name="label">label 区</param>
        /// <param name="mainValue">main value 本</param>
        /// <param name="subValue">sub value 値</param>
        /// <param name="callerFilePath">caller file path</param>
        /// <param name="callerMethod">caller method</param>
        /// <param name="callerLineNumber">caller line number</param>
        async public Task WriteAsync(Event logEvent, string message, uint type, ElravoErrorInfo errorInfo = null, object[] objects = null,
            string category = "", string action = "", string label = "", int mainValue = 0, int subValue = 0, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMethod = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            // 出力対象ログか？
            if ((this.OutputFlag & type) != 0)
            {
                // ログ出力
                await Task.Run(async () =>
                {
                    try
                    {
                        // 引数をログ出力用ローカル変数にコピー
                        string callerFilePathLocal = callerFilePath;//例.../Elravo-app/trunk/Modules/elravo-core/Common/Elravo.Common/Log/LogOutput.cs
                        uint typeLocal = type;
                        int callerLineNumberLocal = callerLineNumber;
                        string callerMethodLocal = callerMethod;
                        string messageLocal = message;
                        string categoryLocal = category;
                        string actionLocal = action;
                        string labelLocal = label;
                        int mainValueLocal = mainValue;
                        int subValueLocal = subValue;
                        ElravoErrorInfo errorInfoLocal = errorInfo;
                        object[] objectsLocal = objects;

                        // 例外が発生する可能性があるのでここで待つ
                        await WaitInitialization().ConfigureAwait(false);

                        try
                        {
                            callerFilePathLocal = callerFilePathLocal.Substring(callerFilePathLocal.IndexOf("elravo-app", StringComparison.OrdinalIgnoreCase));//取得ファイルパスをrodem-appの位置で切り取り
                        }
                        catch
                        {
                            callerFilePathLocal = callerFilePath;//もし"elravo-app"をパスに含まないファイルが指定された場合は無視
                        }

                        // 出力対象ログか？
                        if ((this.OutputFlag & typeLocal) != 0)
                        {
                            StringBuilder builder = new StringBuilder();
                            builder.AppendLine(this.GetSeparator('*'));
                            builder.AppendLine(string.Format("Caller File: {0} l.{1}", Path.GetFileName(callerFilePathLocal), callerLineNumberLocal));
                            builder.AppendLine("Method: " + callerMethodLocal);

                            if (logEvent != Event.None)
                            {
                                builder.AppendLine("Event: " + logEvent.ToString());
                            }
                            builder.AppendLine("Message: " + messageLocal);
                            builder.AppendLine("OutputTypeFlag: 0x" + typeLocal.ToString("x4"));
                            if (typeLocal == TypeAnalysis)
                            {
                                builder.AppendLine("Category: " + categoryLocal);
                                builder.AppendLine("Action: " + actionLocal);
                                builder.AppendLine("Label: " + labelLocal);
                                builder.AppendLine("MainValue: " + mainValueLocal.ToString());
                                builder.AppendLine("SubValue: " + subValueLocal.ToString());
                            }
                            builder.AppendLine("Time: " + DateTime.Now.ToString());
                            if (errorInfoLocal != null)
                            {
                                builder.AppendLine("ElravoErrorInfo:");
                                builder.AppendLine(errorInfoLocal.ToString());
                            }

                            if (objectsLocal != null)
                            {
                                foreach (var o in objectsLocal)
                                {
                                    builder.AppendLine(this.GetSeparator('='));
                                    StringBuilder sb = new StringBuilder();
                                    if (o != null)
                                    {
                                        sb.AppendLine("    [ClassName: " + o.GetType().Name + "]");
                                        sb.AppendLine("JSON");
                                        try
                                        {
                                            sb.AppendLine(JsonConvert.SerializeObject(o, Formatting.Indented));
                                            sb.AppendLine(this.GetSeparator('-', 76));
                                            sb.AppendLine("ToString()");
                                            sb.Append(o.ToString());
                                        }
                                        catch (Exception)
                                        {
                                            sb.AppendLine("This object may include Protocol Buffers object.");
                                            sb.AppendLine(this.GetSeparator('-', 76));
                                            sb.AppendLine("ToString()");

                                            string str = o.ToString();
                                            if (!string.IsNullOrEmpty(str))
                                            {
                                                if (str.Length > 0)
                                                {
                                                    string tmp = str.Substring((str.Length - 1), 1);
                                                    if (tmp == "\n" || tmp == Environment.NewLine)
                                                    {
                                                        str = str.Remove(str.Length - 1);
                                                    }
                                                }
                                                sb.Append(str.Replace("\n", Environment.NewLine).Replace("\r\r", "\r"));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sb.AppendLine("    Null object is passed");
                                    }

                                    sb.Replace(Environment.NewLine, Environment.NewLine + "    ");
                                    builder.AppendLine(sb.ToString());
                                }

                                builder.AppendLine(this.GetSeparator('='));
                            }
                            if (RDI.IsRegistered<ILogRedirector>())
                            {
                                await RDI.Resolve<ILogRedirector>().RedirectToAsync(builder.ToString()).ConfigureAwait(false);
                            }

                            lock (_lockObject)
                            {
                                _logQueue.Enqueue(builder.ToString());
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }).ConfigureAwait(false);
            }
        }


        private string GetSeparator(char ch, int count = 80)
        {
            StringBuilder builder = new StringBuilder();
            if (0 < count)
            {
                for (int i = 0; i < count; ++i)
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }


        async private Task WaitInitialization()
        {
            if (initializeTask != null && !(initializeTask.IsCompleted))
            {
                await initializeTask;
            }
        }

        /// <summary>
        /// Virtual Finalizer
        /// </summary>
        /// <param name="disposing">disposing flag</param>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true)
            {
                return;
            }

            if (disposing == true)
            {
                if (sem != null)
                {
                    sem.Dispose();
                }

                if (_logEndCTS != null)
                {
                    _logEndCTS.Cancel();
                    _logEndCTS.Dispose();
                }
            }

            disposed = true;
        }

        /// <summary>
        /// log output setting class.
        /// </summary>
        [DataContract]
        public class LogOutputSettings
        {
            /// <summary>
            /// MethodTrace log type switch
            /// </summary>
            [DataMember]
            public bool METHODTRACE = false;

            /// <summary>
            /// Debug log type switch
            /// </summary>
            [DataMember]
            public bool DEBUG = false;

            /// <summary>
            /// Critical log type switch
            /// </summary>
            [DataMember]
            public bool CRITICAL = false;

            /// <summary>
            /// Analysis log type switch
            /// </summary>
            [DataMember]
            public bool ANALYSIS = false;

            /// <summary>
            /// External Module support
            /// Reference LogWriteAsync
            /// e.g. TypeExternalModule = 0x00000010;
            /// </summary>
            [DataMember]
            public bool EXTERNALMODULE = false;
        }

        static private string GetPostFixFromAppInfo()
        {
            string info = appInfo?.Invoke("") ?? string.Empty;
            if (string.IsNullOrEmpty(info))
            {
                return string.Empty;
            }
            string nameTag = "\r\nName : ".ToUpper();
            string versionTag = "\r\nVersion : ".ToUpper();
            if (info.ToUpper().Contains(nameTag) && info.ToUpper().Contains(versionTag))
            {
                var start = info.IndexOf(nameTag, StringComparison.OrdinalIgnoreCase) + nameTag.Length;
                var end = info.IndexOf(versionTag, StringComparison.OrdinalIgnoreCase);
                return info.Substring(start, end - start).Replace(' ', '_');
            }
            return string.Empty;
        }
    }
}
