/*
 * Bridges Android permission results into C#: a Java proxy for the named Java callback interface
 * that passes each response code, unchanged, to the listener given at construction.
 */
using UnityEngine;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Android { 
	public class AppodealPermissionCallbacks : AndroidJavaProxy
	{
	    private IPermissionGrantedListener listener;

	    internal  AppodealPermissionCallbacks(IPermissionGrantedListener listener) : 
	        base("com.appodeal.ads.utils.PermissionsHelper$AppodealPermissionCallbacks")
	    {
		    this.listener = listener;
	    }

	    /// <summary>
	    /// Called from Java by method name, so these names must match the Java interface.
	    /// </summary>
	    void writeExternalStorageResponse(int result)
	    {
		    listener.writeExternalStorageResponse(result);
	    }
	    void accessCoarseLocationResponse(int result)
	    {
		    listener.accessCoarseLocationResponse(result);
	    }
    }
}
