using UnityEngine;

namespace SponsorPay
{
    /// <summary>
    /// SPUtils
    /// </summary>
    public class SPUtils
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SPUtils ()
        {
        }


        /// <summary>
        /// Print a warning message on the Unity console.
        /// </summary>
        public static void printWarningMessage ()
        {
            Debug.Log( "WARNING: SponsorPay plugin is not available on this platform." );
            Debug.Log( "WARNING: the \"" + GetMethodName () + "\" method does not do anything" );
        }

        private static string GetMethodName()
		{
			var st = new System.Diagnostics.StackTrace();
			// Frame 0 is this method and frame 1 printWarningMessage, so frame 2 names its caller;
			// call this only from there.
			var sf = st.GetFrame(2);
			
			return sf.GetMethod().Name;
		}
    }
}
