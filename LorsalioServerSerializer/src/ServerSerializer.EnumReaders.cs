/*
 * Wraps the typed enum Read overloads for callers that pass values as object: each ReadBoxed
 * method substitutes the enum's default when value is null, otherwise unboxes it, then returns
 * Read's result boxed.
 */
namespace Lorsalio {
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel {
        internal static object ReadBoxedAccountType(object value, ProtoBuf.ProtoReader reader) {
            // Null means no prior value, so default(AccountType), the zero value, is passed; the
            // same pattern repeats for CloseReason and StatusCode.
            if (value == null) {
                return Read(default(Lorsalio.Server.AccountType), reader);
            } else {
                return Read(((Lorsalio.Server.AccountType)(value)), reader);
            }
        }

        internal static object ReadBoxedCloseReason(object value, ProtoBuf.ProtoReader reader) {
            if (value == null) {
                return Read(default(Lorsalio.Server.CloseReason), reader);
            } else {
                return Read(((Lorsalio.Server.CloseReason)(value)), reader);
            }
        }

        internal static object ReadBoxedStatusCode(object value, ProtoBuf.ProtoReader reader) {
            if (value == null) {
                return Read(default(Lorsalio.Server.StatusCode), reader);
            } else {
                return Read(((Lorsalio.Server.StatusCode)(value)), reader);
            }
        }

        public ServerSerializer() {
        }
    }
}
