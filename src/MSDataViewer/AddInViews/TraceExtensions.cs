/*
 * Reads the trace level from a per-user registry key, which is opened lazily on first access under
 * a shared reader-writer lock.
 */
namespace MSDataViewer.AddInViews
{
    using System.Linq.Expressions;
    using TORLANOR.ThermaDataStudio.AddInViews;
    using System.Diagnostics;
    using Microsoft.Win32;
    using System.Threading;

    public static class TraceExtensions
    {
        public enum TraceLevel
        {
            Unknown,
            Errors,
            Warnings,
            DataBinding,
            FunctionTrace
        }
        public static RegistryKey rk;
        public static ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();

        public static TraceLevel Level
        {
            get
            {
                // Only one thread may hold the upgradeable lock at a time, so the null check and
                // the key creation cannot race.
                rwl.EnterUpgradeableReadLock();
                try
                {
                    // Open the settings key if it has not been opened yet
                    if (rk == null)
                    {
                        rwl.EnterWriteLock();
                        try
                        {
                            rk = Registry.CurrentUser.CreateSubKey("Software\\TORLANOR Ltd\\ThermaData™ Studio");
                        }
                        finally
                        {
                            rwl.ExitWriteLock();
                        }
                    }

                    // Read the configured trace level
                    if (rk != null)
                    {
                        // A missing Trace value defaults to 0, which is Unknown, and a non-int
                        // value also falls through to Unknown.
                        object value = rk.GetValue("Trace", 0);
                        if (value is int)
                        {
                            // The int is cast unchecked, so 2 gives Warnings and 9 gives an
                            // unnamed value.
                            return (TraceLevel)value;
                        }
                    }
                }
                finally
                {
                    rwl.ExitUpgradeableReadLock();
                }
                return TraceLevel.Unknown;
            }
        }
    }
}
