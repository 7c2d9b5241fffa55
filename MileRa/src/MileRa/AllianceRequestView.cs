/*
 * Contract for an alliance request entry: request time, requester id, detail view.
 */
namespace MileRa
{
	public interface AllianceRequestView 
	{
		string GetTimeOfRequest ();

		void ViewRequestDetails ();
        string GetRequesterId();
    }
}
