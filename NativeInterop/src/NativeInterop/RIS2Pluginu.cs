/*
 * Bridges native plugin code to a managed RIS2 helper. Structs with a fixed native layout expose
 * copy and release hooks over raw pointers, and a CRIS2Plugin singleton holds the state shared
 * with native callers. A response handshake works through CreateResponseEvent, SetResponse,
 * GetResponse and CloseResponseEvent: the event handle lives in a field, and the producer stores a
 * pointer and then signals. GetLogMessages either takes a log message already flagged as received
 * or waits up to 30 seconds on a new event. ModuleUninitializer runs the cleanup handlers
 * registered with it when the domain unloads or the process exits.
 */
namespace NativeInterop
{
    /// <summary>
    /// A fixed four-byte native layout with no managed fields, so values are copied and released
    /// only through the pointer helpers below.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct NativeString
    {
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe static void CopyValue(NativeInterop.NativeString* target, NativeInterop.NativeString* source)
        {
            Module1.wx(target, source);
            return;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe static void ReleaseValue(NativeInterop.NativeString* value)
        {
            Module1.xa(value);
            return;
        }
    }
}

/// <summary>
/// Wraps one raw HttpConn pointer so that it can be held in a managed List. The wrapper never
/// dereferences or frees the pointer, and GetConnection returns that pointer for identity checks.
/// </summary>
internal class CGCConnection
{
    // Methods
    public unsafe CGCConnection(HttpConn* connection) :
        base()
    {
        this.m_connection = connection;
        return;
    }
    
    public unsafe HttpConn* GetConnection()
    {
        var connection = this.m_connection;
        return connection;
    }
    
    // Fields
    private unsafe HttpConn* m_connection;
}

internal class CRIS2Plugin
{
    // Fields
    private static CRIS2Plugin singleton;
    protected unsafe void* m_pCallbackObj;
    private unsafe sbyte* m_response;
    private unsafe void* m_hResponseEvent;
    private unsafe void* m_hLogEvent;
    private unsafe CServerThread* m_pServerThread;
    private System.Boolean m_bLogReceived;
    private System.String m_logMessage;
    private System.Collections.Generic.List<RIS2.Resource.LogMessage> m_logMessages;
    private System.Collections.Generic.List<CGCConnection> m_connections;
    private RIS2.IRIS2Helper m_pRIS2Helper;
    
    // Methods
    static CRIS2Plugin()
    {
        // Created eagerly on first use of the type, so Singleton never returns null and every
        // caller shares the same response, log and connection state.
        CRIS2Plugin.singleton = new CRIS2Plugin();
        return;
    }
    
    public static CRIS2Plugin Singleton
    {
        get
        {
            var instance = CRIS2Plugin.singleton;
            return instance;
        }
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe System.Boolean RemoveProject(NativeInterop.NativeString* sProjPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean bRemoveAll)
    {
        // When bRemoveAll is set, sProjPath is never read. Otherwise the native path becomes a
        // managed string and only that project is removed. Both branches return false.
        if (bRemoveAll)
        {
            var helper = this.m_pRIS2Helper;
            helper.Configuration.RemoveAllProjects();
        }
        else
        {
            var helper = this.m_pRIS2Helper;
            helper.Configuration.RemoveProject(new System.String(Module1.xg((NativeInterop.StringHandle*)sProjPath)));
        }
        
        var result = false;
        return result;
    }
    
    public RIS2.IRIS2Helper Ris2Helper()
    {
        var helper = this.m_pRIS2Helper;
        return helper;
    }
    
    public unsafe sbyte* GetResponse()
    {
        var response = this.m_response;
        return response;
    }
    
    public unsafe void CreateResponseEvent()
    {
        // Creates an unnamed auto-reset event that starts unsignalled (both flags are zero), so
        // one SetEvent wakes a single waiter and the event then resets itself.
        this.m_hResponseEvent = Module1.CreateEventW(null, 0, 0, null);
        return;
    }
    
    public unsafe void CloseResponseEvent()
    {
        var responseEvent = this.m_hResponseEvent;
        Module1.CloseHandle(responseEvent);
        // Nulling the handle after closing it makes later SetResponse calls do nothing instead of
        // signalling a closed handle.
        this.m_hResponseEvent = null;
        return;
    }
    
    public unsafe void* GetResponseEvent()
    {
        var responseEvent = this.m_hResponseEvent;
        return responseEvent;
    }
    
    public unsafe void SetResponse(sbyte* str)
    {
        // A response that arrives while no event exists is dropped: m_response keeps its old value
        // and nothing is signalled.
        if (this.m_hResponseEvent != null)
        {
            var responseEvent = this.m_hResponseEvent;
            // The pointer is stored before the signal, so a waiter woken by SetEvent reads the new
            // value through GetResponse. Only the pointer is kept; the characters are not copied.
            this.m_response = str;
            Module1.SetEvent(responseEvent);
        }
        
        return;
    }
    
    public unsafe void AddConnection(HttpConn* conn)
    {
        var connection = new CGCConnection(conn);
        this.m_connections.Add(connection);
        return;
    }
    
    public unsafe void RemoveConnection(HttpConn* conn)
    {
        // Scans linearly and compares by pointer equality. Only the first wrapper holding conn is
        // removed, and an unknown conn leaves the list unchanged.
        for (var index = 0; index < this.m_connections.Count; index = index + 1)
        {
            var connection = this.m_connections[index].GetConnection();
            if (connection == conn)
            {
                // Returning right after the removal stops the index loop from continuing over a
                // list that has just shrunk.
                this.m_connections.Remove(this.m_connections[index]);
                return;
            }
        }
    }
    
    public unsafe System.String GetLogMessages()
    {
        System.String logMessage;
        // A message already flagged as received is returned at once and the flag is cleared, so
        // that message is handed out once, without waiting.
        if (this.m_bLogReceived)
        {
            this.m_bLogReceived = false;
            logMessage = this.m_logMessage;
        }
        else
        {
            this.m_bLogReceived = false;
            // The event lives in m_hLogEvent only while this call waits. It is closed and nulled
            // afterwards, so the field is non-null only during the wait.
            this.m_hLogEvent = Module1.CreateEventW(null, 0, 0, null);
            // Blocks the calling thread for at most 30000 milliseconds, that is, 30 seconds.
            var waitResult = Module1.WaitForSingleObject(this.m_hLogEvent, 30000u);
            // Both outcomes of the wait do the same work: close the handle, clear the field and
            // return whatever m_logMessage holds.
            if (waitResult == 258u)
            {
                Module1.CloseHandle(this.m_hLogEvent);
                this.m_hLogEvent = null;
                logMessage = this.m_logMessage;
            }
            else
            {
                Module1.CloseHandle(this.m_hLogEvent);
                this.m_hLogEvent = null;
                logMessage = this.m_logMessage;
            }
        }
        
        return logMessage;
    }
}

/// <summary>
/// Follows the same pattern as NativeString, with a 40-byte native layout handled only through its
/// copy and release pointer helpers.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=40)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct _RisCmd
{
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static void CopyCommand(_RisCmd* target, _RisCmd* source)
    {
        Module1.sz(target, source);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static void ReleaseCommand(_RisCmd* value)
    {
        Module1.ta(value);
        return;
    }
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=44)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _RisStatus
{
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static void CopyStatus(_RisStatus* target, _RisStatus* source)
    {
        Module1.tc(target, source);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static void ReleaseStatus(_RisStatus* value)
    {
        Module1.tb(value);
        return;
    }
}

namespace b
{
    /// <summary>
    /// Keeps cleanup delegates on a Stack, so enumerating it in SingletonDomainUnload runs them in
    /// reverse order of registration, last added first.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        [System.Security.SecuritySafeCritical]
        internal void AddHandler(System.EventHandler handler)
        {
            var lockTaken = false;
            
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                // The ref overload sets lockTaken only once the monitor is held, so the finally
                // block releases only a lock that was actually entered.
                System.Threading.Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
                // Preparing the delegate ahead of time lets it run later inside the constrained
                // region of SingletonDomainUnload without fresh preparation at shutdown.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                base.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock object is created before the singleton, so it already exists when any
            // handler is added or any unload event fires.
            ModuleUninitializer.@lock = new System.Object();
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
            return;
        }

        // Fields
        private static System.Object @lock;
        internal static b.ModuleUninitializer _ModuleUninitializer;

        // Methods
        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer() :
            base()
        {
            var unloadHandler = new System.EventHandler(this.SingletonDomainUnload);
            // The same handler is subscribed to both DomainUnload and ProcessExit, which covers
            // unloading this domain as well as a normal process exit.
            System.AppDomain.CurrentDomain.DomainUnload += unloadHandler;
            System.AppDomain.CurrentDomain.ProcessExit += unloadHandler;
            return;
        }

        [System.Security.SecurityCritical]
        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        private void SingletonDomainUnload(System.Object source, System.EventArgs arguments)
        {
            var lockTaken = false;
            
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                System.Threading.Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
                // Handlers run while the lock is held and are never popped. An exception from one
                // handler skips the remaining handlers, and the finally block still releases the
                // lock.
                foreach (System.EventHandler handler in this)
                {
                    handler.Invoke(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }
    }
}
