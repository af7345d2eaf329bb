/*
 * Exception for API failures; the to-do view model catches it and shows its message.
 */
namespace Telrito.Desktop.Api;

public sealed class ApiException(string message) : Exception(message);
