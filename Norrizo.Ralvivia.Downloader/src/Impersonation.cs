/*
 * Holds process-wide impersonation state in static fields. Impersonate with credentials logs the
 * user on through LogonUser, stores the name, password, identity and impersonation context, and
 * switches to that identity. The form-only overload instead shows a logon dialog, unless the
 * current user is already an administrator. Both overloads re-run themselves on the parent form's
 * UI thread when called from another thread. UndoImpersonation reverts the context and releases
 * the context and the identity.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using System.Security; 

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;
using Starter = Norrizo.Ralvivia.Starter.StarterAdmin;

namespace Norrizo.Ralvivia.Downloader
{
   public static class Impersonation
   {

      #region Enums

      /// <summary>
      /// These values are passed as int to LogonUser, so they must match the platform's logon type
      /// codes.
      /// </summary>
      public enum Logon32Type
      {
         Logon32LogonInteractive = 2,
         Logon32LogonNetwork = 3,
         Logon32LogonBatch = 4,
         Logon32LogonService = 5,
         Logon32LogonUnlock = 7,
         Logon32LogonnetWorkcleartext = 8,
         Logon32LogonnewCredentials = 9
      }

      public enum Logon32Provider
      {
         Logon32ProviderDefault = 0
      }

      #endregion

      static private string userName;
      static private string password;
      static public string UserName
      {
         get { return Impersonation.userName; }
      }

      static public string Password
      {
         get { return Impersonation.password; }
      }

      static private WindowsImpersonationContext impersonationContext = null;
      public static WindowsImpersonationContext ImpersonationContext
      {
         get { return Impersonation.impersonationContext; }
      }

      static private WindowsIdentity identity = null;
      public static WindowsIdentity Identity
      {
         get { return Impersonation.identity; }
      }


      private delegate bool ImpersonateInvoker(Form parentForm);

      private delegate bool ImpersonateUserInvoker(Form parentForm, string userName, string password);

      static public bool Impersonate(Form parentForm, string userName, string password)
      {
         if (parentForm != null && parentForm.InvokeRequired)
         {
            // Control.Invoke re-runs this method on the form's thread and returns its boxed bool
            // result.
            return (bool)parentForm.Invoke(new ImpersonateUserInvoker(Impersonate), new object[] { parentForm, userName, password });
         }

         IntPtr tokenHandle = new IntPtr(0);
         int returnValue = Starter.StarterAdmin.LogonUser(userName, "local", password, (int)Logon32Type.Logon32LogonInteractive, (int)Logon32Provider.Logon32ProviderDefault, ref tokenHandle);
         // LogonUser reports success as a non-zero return value, after which tokenHandle holds the
         // logged-on user's token.
         bool success = (returnValue != 0);
         if (success)
         {
            Impersonation.userName = userName;
            Impersonation.password = password;
            identity = new WindowsIdentity(tokenHandle);
            try
            {
               impersonationContext = identity.Impersonate();   
            }
            catch(SecurityException se)
            {
                Impersonation.userName = null;
                Impersonation.password = null;
                identity = null;
                impersonationContext = null;
                
                MessageForm.Show(parentForm, "Cannot impersonate identity", se);
                Impersonate(parentForm);                
            }
         }
         return success;
      }

      static public bool Impersonate(Form parentForm)
      {
         // An administrator running the application is never prompted, and the call returns false.
         bool isAdminIdentityThatRunsTheApplication = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
         if (isAdminIdentityThatRunsTheApplication)
            return false;

         if (parentForm != null && parentForm.InvokeRequired)
         {
            return (bool)parentForm.Invoke(new ImpersonateInvoker(Impersonate), new object[] { parentForm });
         }

         Logon32Form logon32Form = new Logon32Form();
         DialogResult dialogResult = logon32Form.ShowDialog(parentForm);
         logon32Form.Dispose();
         // True only when the dialog was closed with OK.
         return (dialogResult == DialogResult.OK);
      }

      static public void UndoImpersonation()
      {
         // Does nothing when no impersonation is active, so repeated calls have no effect.
         if (impersonationContext != null)
         {
            impersonationContext.Undo();
            impersonationContext.Dispose();
            impersonationContext = null;
            identity.Dispose();
            identity = null;
         }
      }
   }
}
