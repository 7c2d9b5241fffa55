/*
 * Connection error kinds, covering connect, handshake, HTTP status, header, frame and write
 * failures.
 */
namespace RENRONIX
{
	public enum ErrorType
	{
		InitialConnect,
		SllHandshake,
		HandshakeWrite,
		BadHTTPStatus,
		NotSupported,
		BadHTTPHeader,
		BadFrame,
		CantWrite
	}
}
