/*
 * A result exposes its status, and a typed callback receives results.
 */
namespace Com.Google.Android.Gms.Common.Api {
    public interface ResultCallback<R> where R : Result {
        void onResult(R result);
    }

    public interface Result {
        Status getStatus();
    }
}
