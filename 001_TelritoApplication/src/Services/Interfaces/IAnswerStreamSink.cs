namespace Telrito.Application.Services.Interfaces;

/// <summary>Odbiera cząstkowy tekst odpowiedzi, strumieniowany w trakcie budowania odpowiedzi końcowej.</summary>
public interface IAnswerStreamSink
{
}
