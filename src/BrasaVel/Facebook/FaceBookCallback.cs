/*
 * Adapts Facebook SDK callbacks to C# delegates. The SDK calls OnCancel, OnError or OnSuccess, and
 * each one forwards to the matching Handle property if it is assigned, or does nothing if it is
 * not.
 */
using System;
using Xamarin.Facebook;
using Android.Runtime;

    namespace BrasaVel.Facebook
    {
    
        //Create a generic callback class for our requests to facebook
        internal class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
        {
            public Action HandleCancel { get; set; }
            public Action<FacebookException> HandleError { get; set; }
            public Action<TResult> HandleSuccess { get; set; }
            public void OnCancel()
            {
                var c = HandleCancel;
                if (c != null)
                    c();
            }
            public void OnError(FacebookException error)
            {
                var c = HandleError;
                if (c != null)
                    c(error);
            }
            public void OnSuccess(Java.Lang.Object result)
            {
                var c = HandleSuccess;
                if (c != null)
                    c(result.JavaCast<TResult>());
            }
            
            
        }    
   }
