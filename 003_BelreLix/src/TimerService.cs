/*
 * Declares the callback signature: one untyped state object, no result.
 */
namespace BelreLix
{
    public delegate void TimeoutCaller(object userdata);
}
