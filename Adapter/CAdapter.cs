/*
 * Loads a vendor assembly from a file path, finds a type that implements IFirmwareInstall20,
 * creates one instance of it and forwards the firmware queries and install and stage requests to
 * that instance. The instance is held in m_Install20Object, which each forwarding method checks
 * first, so LoadVendorDll has to succeed before any call reaches the vendor code. Log lines go
 * through a single Log object that CAdapter never points elsewhere, so they are appended to that
 * class's default log file.
 */
using System;
using System.IO;
using System.Reflection;
using IXVEVO;

namespace Adapter
{
    /// <summary>
    /// Wraps a vendor plug-in that implements IXVEVO.IFirmwareInstall20. Every call made before a
    /// successful LoadVendorDll returns a SERVER_ERROR result instead of throwing.
    /// </summary>
    public class CAdapter
    {
        /// <summary>
        /// Only stores the arguments; nothing is loaded or checked until LoadVendorDll runs.
        /// </summary>
        public CAdapter(string strDllPath,string strClassName)
        {
            m_strDllPath = strDllPath;
            m_ClassName = strClassName;
            m_Log = new Log();
        }

        public bool LoadVendorDll()
        {
            bool bResult = false;
            if (m_strDllPath == null)
            {
                m_Log.WriteInfo("Dll Path is NULL!!");
                return false;
            }

            if (!File.Exists(m_strDllPath))
            {
                m_Log.WriteInfo("Dll File is not exist,Path:{0}\n", m_strDllPath);
                return false;
            }
            // Errors from loading the assembly or listing its types are not caught here and reach
            // the caller.
            Type[] asmTypes = Assembly.LoadFrom(m_strDllPath).GetTypes();
            for (int i = 0; i < asmTypes.Length; i++)
            {
                // An empty class name matches every type, so the first type in GetTypes order that
                // implements the interface is used. For example, with "" and types A (no
                // interface) then B (implements it), B is chosen.
                if (m_ClassName.Length==0||m_ClassName==asmTypes[i].Name)
                {
                    // The interface is looked up by its full name, so a type implementing a
                    // different interface with the same short name does not match.
                    if (asmTypes[i].GetInterface("IXVEVO.IFirmwareInstall20") != null)
                    {
                        // Activator needs a public parameterless constructor on the chosen type;
                        // the loop stops at the first match, so only one instance is made per
                        // successful call.
                        m_Install20Object = (IFirmwareInstall20)Activator.CreateInstance(asmTypes[i]);
                        bResult = true;
                        break;
                    }
                }
            }
            // A failed search does not clear an instance created by an earlier successful call, so
            // the forwarding methods keep using it.
            if (!bResult)
            {
                m_Log.WriteInfo("{0} Find IXVEVO.IFirmwareInstall20 Interface Failed\n", m_strDllPath);
            }
            return bResult;
        }

        public bool LoadVendorDeviceDll()
        {
            bool bResult = false;
            if (m_strDllPath == null)
            {
                m_Log.WriteInfo("Dll Path is NULL!!");
                return false;
            }

            if (!File.Exists(m_strDllPath))
            {
                m_Log.WriteInfo("Dll File is not exist,Path:{0}\n", m_strDllPath);
                return false;
            }


            return bResult;
        }

        public FirmwareInfo PackagedFirmwareInfo()
        {
            if (m_Install20Object == null)
            {
                m_Log.WriteInfo("Failed,{0} Dll Pointer is NULL\n", m_strDllPath);

                // The caller gets an empty name and message, a zero version and SERVER_ERROR
                // instead of an exception.
                FirmwareInfo info = new FirmwareInfo();

                info.Name = string.Empty;
                info.Result = HPFI_RESULT.SERVER_ERROR;
                info.Version = new FirmwareVersion(0, 0, 0, 0);
                info.Date = new DateTime(2022, 04, 26);
                info.ErrorMsg = String.Empty;

                return info;
            }
            return m_Install20Object.PackagedFirmwareInfo();
        }
        public FirmwareInfo InstalledFirmwareInfo()
        {
            if (m_Install20Object == null)
            {
                m_Log.WriteInfo("Failed,{0} Dll Pointer is NULL\n", m_strDllPath);

                FirmwareInfo info = new FirmwareInfo();

                info.Name = string.Empty;
                info.Result = HPFI_RESULT.SERVER_ERROR;
                info.Version = new FirmwareVersion(0, 0, 0, 0);
                info.Date = new DateTime(2022, 04, 26);
                info.ErrorMsg = String.Empty;

                return info;
            }
            return m_Install20Object.InstalledFirmwareInfo();
        }
        public FirmwareInfo Install()
        {
            if (m_Install20Object == null)
            {
                m_Log.WriteInfo("Failed,{0} Dll Pointer is NULL\n", m_strDllPath);

                FirmwareInfo info = new FirmwareInfo();

                info.Name = string.Empty;
                info.Result = HPFI_RESULT.SERVER_ERROR;
                info.Version = new FirmwareVersion(0, 0, 0, 0);
                info.Date = new DateTime(2022, 04, 26);
                info.ErrorMsg = String.Empty;

                return info;
            }
            // Same as Install(false): the vendor call is made without forcing.
            return m_Install20Object.Install(false);
        }
        public FirmwareInfo Install(bool bForce)
        {
            if (m_Install20Object == null)
            {
                m_Log.WriteInfo("Failed,{0} Dll Pointer is NULL\n", m_strDllPath);

                FirmwareInfo info=new FirmwareInfo();

                info.Name = string.Empty;
                info.Result = HPFI_RESULT.SERVER_ERROR;
                info.Version = new FirmwareVersion(0,0,0,0);
                info.Date = new DateTime(2022,04,26);
                info.ErrorMsg = String.Empty;

                return info;
            }

            return m_Install20Object.Install(bForce);
        }
        public FirmwareInfo Stage(bool bForce)
        {
            if (m_Install20Object == null)
            {
                m_Log.WriteInfo("Failed,{0} Dll Pointer is NULL\n", m_strDllPath);

                FirmwareInfo info = new FirmwareInfo();

                info.Name = string.Empty;
                info.Result = HPFI_RESULT.SERVER_ERROR;
                info.Version = new FirmwareVersion(0, 0, 0, 0);
                info.Date = new DateTime(2022, 04, 26);
                info.ErrorMsg = String.Empty;

                return info;
            }
            return m_Install20Object.Stage(bForce);
        }

        private string m_strDllPath;
        private string m_ClassName;
        private Log m_Log;
        /// <summary>
        /// Null until LoadVendorDll finds a matching type; every forwarding method tests it before
        /// calling into the vendor code.
        /// </summary>
        private IFirmwareInstall20 m_Install20Object;
    }
}
