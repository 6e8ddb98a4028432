/*
 * Writes diagnostic entries to a per-run text file in a Logs folder under the application data
 * folder, keeping only entry types whose bit is set in OutputFlag. GetInstance builds one shared
 * instance, and its constructor starts a background task. That task first loads the enabled flags
 * from a settings file, or writes one from the defaults, and then creates a log file named by
 * timestamp with a header of platform and user details. WriteAsync waits for that task if it is
 * still running, formats caller details, the message and any objects as JSON and ToString text,
 * and appends the entry while holding a semaphore. Exceptions raised inside WriteAsync are caught
 * there and the entry is dropped.
 */
using Newtonsoft.Json;
using PCLStorage;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CYROVIA
{
  public class LogOutput
  {
    /// <summary>
    /// Serialized form of the settings file, with one bool for each output type flag.
    /// </summary>
    [DataContract]
    public class LogOutputSettings
    {
      [DataMember]
      public bool METHODTRACE { get; set; }

      [DataMember]
      public bool DEBUG { get; set; }

      [DataMember]
      public bool CRITICAL { get; set; }

      [DataMember]
      public bool ANALYSIS { get; set; }
    }

    /// <summary>
    /// Each type is a separate bit, so types can be combined with OR and tested with AND against
    /// OutputFlag.
    /// </summary>
    public const uint TypeMethodTrace = 0x000001;
    public const uint TypeDebug       = 0x000002;
    public const uint TypeAnalysis    = 0x000004;
    public const uint TypeCritical    = 0x000008;

    /// <summary>
    /// Instance cached by GetInstance; it is protected, so a subclass can place its own instance
    /// here.
    /// </summary>
    protected static LogOutput logOutput;
    private string logFilePath;
    protected Task InitializeTask;
    private static Encoding Encoding = Encoding.UTF8;
    private SystemInfo systemInfo;

    public string LogFilePath
    {
      get
      {
        return logFilePath;
      }
    }

    //Initialze must not be waited!
    //You should call GetInstance explicitly in the beginning of the each application.
    protected LogOutput(SystemInfo sysInfo=null)
    {
      //default flag
      this.OutputFlag = TypeCritical;
      systemInfo = sysInfo == null ? SystemInfo.GetSystemInfo() : sysInfo;

      try
      {
        // Settings are loaded before the file is created, so the flags are final by the time the
        // file exists; an exception inside this lambda faults InitializeTask rather than reaching
        // the catch below.
        InitializeTask = Task.Run(async () =>
        {
          await UpdateOutputFlag();
          await CreateLogFile();
        });
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Lets only one WriteAsync call at a time check, create and append the file, so entries from
    /// concurrent callers do not interleave.
    /// </summary>
    SemaphoreSlim sem = new SemaphoreSlim(1);

    private async Task CreateLogFile()
    {
      var dateTime = DateTime.Now;
      // The local time to the second gives a 14-digit name sortable by creation time.
      var filename = dateTime.ToString("yyyyMMddHHmmss") + ".log";

      //Confirm log folder
      var dir = await GetLogFolderPath();
      if (!await FileIO.FolderExistsAsync(dir))
      {
        await FileIO.CreateFolderAsync(dir);
      }

      logFilePath = Path.Combine(dir,filename);

      //Create log file
      var stream = await FileIO.CreateAsync(logFilePath);

      // Disposing the writer also closes the stream returned by CreateAsync.
      await Task.Run(() =>
      {
        using (var writer = new StreamWriter(stream, Encoding))
        {
        var sb = new StringBuilder();
        sb.AppendLine("[DateTime]");
        // The "r" pattern gives a fixed-format date and time line for the header.
        sb.AppendLine(dateTime.ToString("r"));

        sb.AppendLine("[PlatformInfo]");
        sb.Append(systemInfo.PlatformInfo.ToString());

        sb.AppendLine("[UserInfo]");
        sb.Append(systemInfo.UserInfo.ToString());

        writer.Write(sb.ToString());
      }
      }).ConfigureAwait(false);
    }

    private async Task UpdateOutputFlag()
    {
      //Confirm logger setting file
      var filename = await GetSettingFileName();

      if (await FileIO.FileExistsAsync(filename))
      {
        // With a settings file present, the flags come only from the file and the constructor
        // default is discarded; for example, DEBUG and CRITICAL set gives 0x2 | 0x8 = 0xA.
        this.OutputFlag = 0;

        //Read logger setting
        var logOutputSettings = await Serializer.DeserializeFromXmlAsync<LogOutputSettings>(filename);

        if (logOutputSettings.ANALYSIS)
        {
          this.OutputFlag = this.OutputFlag | TypeAnalysis;
        }
        if (logOutputSettings.CRITICAL)
        {
          this.OutputFlag = this.OutputFlag | TypeCritical;
        }
        if (logOutputSettings.DEBUG)
        {
          this.OutputFlag = this.OutputFlag | TypeDebug;
        }
        if (logOutputSettings.METHODTRACE)
        {
          this.OutputFlag = this.OutputFlag | TypeMethodTrace;
        }
      }
      else
      {
        //Create logger setting 
        var logOutputSettings = new LogOutputSettings();
        // Without a settings file, the current flags (TypeCritical only, from the constructor) are
        // written out, so later runs read them back and the file can be edited to change them.
        if ((this.OutputFlag & TypeMethodTrace) != 0)
        {
          logOutputSettings.METHODTRACE = true;
        }
        if ((this.OutputFlag & TypeDebug) != 0)
        {
          logOutputSettings.DEBUG = true;
        }
        if ((this.OutputFlag & TypeCritical) != 0)
        {
          logOutputSettings.CRITICAL = true;
        }
        if ((this.OutputFlag & TypeAnalysis) != 0)
        {
          logOutputSettings.ANALYSIS = true;
        }

        //Save as file
        await Serializer.SerializeAsXmlAsync(filename, logOutputSettings).ConfigureAwait(false);
      }
    }

    protected virtual async Task<string> GetSettingFileName()
    {
      var dir = await GetLogFolderPath().ConfigureAwait(false);
      if (!await FileIO.FolderExistsAsync(dir).ConfigureAwait(false)) {
        await FileIO.CreateFolderAsync(dir).ConfigureAwait(false);
      }

      // The name comes from the runtime type, so a subclass gets its own settings file, for
      // example LogOutput.dat for the base class.
      var filename = GetType().Name + ".dat";

      return Path.Combine(dir, filename); ;    
    }
    
    /// <summary>
    /// Get LogOutput class instance
    /// </summary>
    public static LogOutput GetInstance()
    {
      // The first call constructs the instance and starts its initialization; later calls return
      // the cached object.
      LogOutput instance = logOutput == null ? new LogOutput() : logOutput;
      logOutput = instance;
      return instance;
    }

    public virtual uint OutputFlag
    {
      get;
      set;
    }

    /// <summary>
    /// Dynamically generate multiple object parameters for comfortability.
    /// </summary>
    public static object[] ObjectContainer(params object[] args)
    {
      return args;
    }

    public enum Event
    {
      /// <summary>
      /// None leaves out the Event line of the entry.
      /// </summary>
      None,
      Start,
      End,
      Callback,
      Exception,
      Error,
    }

    public async Task WriteAsync(Event logEvent, string message, uint type,
      object[] objects = null, string category = "", string action = "", string label = "", int mainValue = 0, int subValue = 0,
      [CallerFilePath]string callerFilePath = "",
      [CallerMemberName]string callerMethod = "",
      [CallerLineNumber]int callerLineNumber = 0
    )
    {
      //Do not wait! //Return if initialize process has finished and the type is not a target output type.
      if (InitializeTask != null && InitializeTask.IsCompleted)
      {
        //Return if not target output type
        if ((this.OutputFlag & type) == 0)
          return;
      }

      // Tracks whether WaitAsync returned, so the finally block releases the semaphore only when
      // this call holds it.
      var acquired = false;
      try
      {
        //Wait if initialize process have not finished!
        if (InitializeTask != null && !InitializeTask.IsCompleted)
        {
          await InitializeTask.ConfigureAwait(false);
        }

        // Checked again because the flags may only have been loaded by the awaited initialization.
        if ((this.OutputFlag & type) == 0)
          return;

        await sem.WaitAsync();
        acquired = true;
        // Recreates a timestamped file with a new header if the current log file no longer exists.
        if (!await FileIO.FileExistsAsync(logFilePath).ConfigureAwait(false))
        {
          await CreateLogFile().ConfigureAwait(false);
        }

        var sb = new StringBuilder();

        sb.AppendLine(GetSeparator('*'));
        sb.AppendLine(string.Format("Caller File: {0} l.{1}",
          Path.GetFileName(callerFilePath),
          callerLineNumber));
        sb.AppendLine("Method: " + callerMethod);
        if (logEvent != Event.None) sb.AppendLine("Event: " + logEvent);
        sb.AppendLine("Message: " + message);
        // Prints the type as at least four hex digits, for example 0x0004 for TypeAnalysis.
        sb.AppendLine("OutputTypeFlag: 0x" + type.ToString("x4"));

        // Requires an exact match, so a combined type such as 0x6 does not print the analysis
        // fields.
        if (type == LogOutput.TypeAnalysis)
        {
          sb.AppendLine("Category: " + category);
          sb.AppendLine("Action: " + action);
          sb.AppendLine("Label: " + label);

          sb.AppendLine("MainValue: " + mainValue);
          sb.AppendLine("SubValue: " + subValue);
        }

        sb.AppendLine("Time: " + DateTime.Now);

        if (objects != null)
        {
          foreach (object obj in objects)
          {
            sb.AppendLine(GetSeparator('='));
            var objsb = new StringBuilder();

            if (obj != null)
            {
              objsb.AppendLine("    [ClassName: " + obj.GetType().Name + "]");
              objsb.AppendLine("JSON");
              // If JSON serialization throws, the catch below records only the ToString text.
              try
              {
                objsb.AppendLine(SerializeObjectToJson(obj));
                objsb.AppendLine(GetSeparator('-', 76));
                objsb.AppendLine("ToString()");
                objsb.Append(obj.ToString());
              }
              catch (Exception)
              {
                objsb.AppendLine("This object may include Protocol Buffers object.");
                objsb.AppendLine(GetSeparator('-', 76));
                objsb.AppendLine("ToString()");
                var str = obj.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                  if(str.Length > 0)
                  {
                    //Remove last line break.
                    var lastStr = str.Substring(str.Length-1,1);
                    if (lastStr == "\n" || lastStr == Environment.NewLine)
                    {
                      str = str.Remove(str.Length - 1);
                    }                    
                  }
                 
                  // The first Replace turns bare line feeds into the platform newline, and the
                  // second collapses the doubled carriage returns this makes from existing CRLF
                  // pairs; on Windows, "a\r\nb" becomes "a\r\r\nb" and then "a\r\nb" again.
                  objsb.Append(str.Replace("\n", Environment.NewLine).Replace("\r\r", "\r"));
                }
              }
            }
            else
            {
              objsb.AppendLine("    Null object is passed");
            }
            // Indents every line of the object block after the first by four spaces, so it stands
            // apart from the entry fields.
            objsb.Replace(Environment.NewLine, Environment.NewLine + "    ");
            sb.AppendLine(objsb.ToString());
          }
          sb.AppendLine(GetSeparator('='));
        }
        await WriteLog(sb.ToString()).ConfigureAwait(false);
      }
      catch (Exception) { return; }
      finally
      {
        if (acquired)
        {
          sem.Release();
        }
      }
    }

    /// <summary>
    /// Opens the existing file and seeks to its end, so each entry is appended after the header and
    /// earlier entries; disposing the writer closes the stream.
    /// </summary>
    private async Task WriteLog(string str)
    {
      var stream = await FileIO.OpenAsync(logFilePath, FileIO.FileMode.Open, PCLStorage.FileAccess.ReadAndWrite).ConfigureAwait(false);

      //Move last position
      stream.Seek(0, SeekOrigin.End);

      using (var writer = new StreamWriter(stream, Encoding))
      {
        await writer.WriteAsync(str).ConfigureAwait(false);
      }
    }

    /// <summary>
    /// Returns a string of count copies of ch, 80 by default, or an empty string when count is zero
    /// or negative.
    /// </summary>
    private string GetSeparator(char ch, int count=80)
    {
      var sb = new StringBuilder();

      if (count > 0)
      {
        for (int i = 0; i < count; i++)
        {
          sb.Append(ch);
        }
      }

      return sb.ToString();
    }

    /// <summary>
    /// Virtual so a subclass can change the folder; both the settings file and the log file are
    /// placed here.
    /// </summary>
    protected virtual async Task<string> GetLogFolderPath()
    {
      var appFolder = await FileIO.GetApplicationSpecificDataFolderAsync();

      if (appFolder == null)
      {
        // Thrown inside the initialization task, where it faults InitializeTask.
        throw new IOException("Cannot get the Application Data Folder.");
      }

      return Path.Combine(appFolder.Path,"Logs");
    }

    /// <summary>
    /// Virtual so a subclass can change how objects are rendered; any exception thrown here sends
    /// WriteAsync to its ToString-only output.
    /// </summary>
    protected virtual string SerializeObjectToJson(object obj)
    {
      return JsonConvert.SerializeObject(obj, Formatting.Indented);
    }
  }
}
