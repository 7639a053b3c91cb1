using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Clarity.SysUtils
{
    public static class MutexUtilities
    {
        public static Mutex GetMutexByName(string name, Action<string> log)
        {
            Mutex mutex = null;
            bool createdNew = false;
            bool failed = false;

            try
            {
                // Try and open the named lock
                mutex = System.Threading.Mutex.OpenExisting(name);
            }

            // Couldn't open the named lock as it hasn't been used yet, so create it
            catch (WaitHandleCannotBeOpenedException)
            {
                createdNew = true;
            }
            // This error will occur if the system has already registered the mutex with another user 
            catch (UnauthorizedAccessException e)
            {
                log($"Unable to get access to mutex: {name} : user name: {System.Environment.UserName} Details: {e.Message}");
                failed = true;
            }
            catch (Exception e)
            {
                log($"Exception retrieving mutex: {name} Details: {e.Message}");
                return null;
            }

            if (createdNew)
            {
                //
                // Setup the mutex security to everyone (world)
                //
                MutexSecurity mutexSecurity = new MutexSecurity();
                // Everyone
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                MutexAccessRule mutexAccessRule = new MutexAccessRule(sid, MutexRights.FullControl, AccessControlType.Allow);
                mutexSecurity.AddAccessRule(mutexAccessRule);

                // if this fails, probably "unauthorized access" to mutex as someone else on the machine created it as a different user
                bool createdNewMutex = false;
                mutex = new System.Threading.Mutex(false, name, out createdNewMutex, mutexSecurity);

                if (!createdNewMutex)
                    log($"The mutex was constructed, but not created: {name}  current user: {Environment.UserName}");
                return mutex;
            }
            else if (failed)
            {
                // Set the string that is the combination of domain and username.
                String userGroup = System.Environment.UserDomainName + @"\" + System.Environment.UserName;

                try
                {
                    // This will throw an exception if it fails
                    mutex = System.Threading.Mutex.OpenExisting(name, MutexRights.ReadPermissions | MutexRights.ChangePermissions);

                    // We must request ReadPermissions and ChangePermissions so we can update the permissions to include us so we can get the SyncHandle
                    MutexSecurity sec = mutex.GetAccessControl();

                    MutexAccessRule rule = new MutexAccessRule(userGroup, MutexRights.FullControl, AccessControlType.Allow);
                    sec.AddAccessRule(rule);

                    // Now the permissions have been updated on the mutex and we'll be able to get the SyncHandle
                    mutex.SetAccessControl(sec);

                    // Open it again with the default rights (synchronize and modify) to wait on and release it
                    using (Mutex restricted = mutex)
                        mutex = System.Threading.Mutex.OpenExisting(name);
                    return mutex;
                }
                catch (Exception exc)
                {
                    log($"Unable to update Mutex permissions to include us: {name}  current user: {userGroup} Details: {exc.Message}");
                    // drop down and exit
                }
            }
            return mutex;
        }

        //  If it exists.
        public static bool DoesMutexExist(string mutexName)
        {
            try
            {
                // Try and open the named lock
                System.Threading.Mutex.OpenExisting(mutexName);

                return true;
            }
            // It exists, but was registered by another user
            catch (UnauthorizedAccessException)
            {
                return true;
            }
            catch
            {
            }
            return false;
        }

    }
}
