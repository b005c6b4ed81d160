using System;
using Extensibility;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace CommonSenseButton
{
	/// <summary>
	/// The object for implementing an Add-in.
	/// </summary>
	[ProgId("CommonSenseButton.Connect")]
	[GuidAttribute("2D5D77C4-0E63-43A7-A54B-9F43EFFF9BF0")]
	public partial class Connect : Object, Extensibility.IDTExtensibility2
	{
        /// <summary>
        /// Stays null until OnStartupComplete sets it, and OnBeginShutdown clears it after
        /// deleting, so OnBeginShutdown assumes startup ran first.
        /// </summary>
        private CommandBarButton commonSenseButton; 
		public Connect()
		{
		}

        // Below method elements are standard method elements from 
        // the IDTExtensibility 
#region IDTExtensibility2 Members

        private object applicationObject;
        private object addInInstance;

		/// <summary>
		/// Implements the OnConnection method of the IDTExtensibility2 interface.
		/// Receives notification that the Add-in is being loaded.
		/// </summary>
		/// <param name='application'>
		/// Root object of the host application.
		/// </param>
		/// <param name='connectMode'>
		/// Describes how the Add-in is being loaded.
		/// </param>
		/// <param name='addInInst'>
		/// Object representing this Add-in.
		/// </param>
		/// <param term='custom'>
		/// Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnConnection(object application, 
            ext_ConnectMode connectMode, object addInInst, ref Array custom)
		{
            applicationObject = application;
            addInInstance = addInInst;
            // At host startup the host calls OnStartupComplete itself; for any other connect mode
            // it does not, so the call is made here to run that setup exactly once.
            if (connectMode != ext_ConnectMode.ext_cm_Startup)
            {
                this.OnStartupComplete(ref custom);
            }
		}
		
		/// <summary>
		/// Implements the OnDisconnection method of the IDTExtensibility2 interface.
		/// Receives notification that the Add-in is being unloaded.
		/// </summary>
		/// <param name='disconnectMode'>
		/// Describes how the Add-in is being unloaded.
		/// </param>
		/// <param name='custom'>
		/// Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnDisconnection(ext_DisconnectMode disconnectMode, 
            ref Array custom)
		{
            // On host shutdown the host has already called OnBeginShutdown, so calling it again
            // would show the message twice and Delete a button that is already null.
            if (disconnectMode != ext_DisconnectMode.ext_dm_HostShutdown)
            {
                this.OnBeginShutdown(ref custom);
            }
            applicationObject = null;
		}
		
		/// <summary>
		/// Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
		/// Receives notification when the collection of Add-ins has changed.
		/// </summary>
		/// <param name='custom'>
		/// Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />		
		public void OnAddInsUpdate(ref Array custom)
		{
		}
		
		/// <summary>
		/// Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
		/// Receives notification that the host application is being unloaded.
		/// </summary>
		/// <param name='custom'>
		/// Array of parameters that are host application specific.
		/// </param>
		/// <seealso class='IDTExtensibility2' />
		public void OnBeginShutdown(ref Array custom)
		{
            // The message blocks until dismissed, so the button is removed only after the user
            // closes it.
            System.Windows.Forms.MessageBox.Show
                ("Common Sense is unloading",
                 "Common Sense");
            // Missing.Value fills the optional Temporary argument of Delete, so the COM default
            // applies; on host shutdown this method is reached only if the host calls it directly,
            // since OnDisconnection skips it then.
            commonSenseButton.Delete(System.Reflection.Missing.Value);
            commonSenseButton = null;

		}
		
#endregion

        private void commonSenseButton_Click(CommandBarButton cmdBarbutton,ref bool cancel)
        {
            // Every click opens a new form bound to the host's root object; applicationObject is
            // null after disconnection.
            new CSFormLibrary.CSForm(applicationObject).Show();
        }
	}
}
