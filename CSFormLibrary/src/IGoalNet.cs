/*
 * XML-RPC contract with one remote call from strings to strings.
 */
using CookComputing.XmlRpc;

namespace CSFormLibrary
{
    interface IGoalNet
    {
        /// <summary>
        /// The attribute sets the method name sent over the wire.
        /// </summary>
        [XmlRpcMethod("find_previous_state")]
        string[] find_previous_state(string[] states );
    }
}
