/*
 * Callback that receives a result whose type must implement Result.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api
{
	// Namespace: com.google.android.gms.common.api
	public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result
	{
		void onResult(R arg0);
	}
}
