using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class AiSettingsTests
{
    [Fact]
    public void Vllm_provider_resolves_its_endpoint_and_the_fast_model_on_Ollama()
    {
        // With no provider set, the vLLM endpoint is used, and FastOnOllama adds the "ollama:"
        // prefix to the fast model.
        var settings = new AiSettings { FastOnOllama = true };
        Assert.Equal(settings.VllmBaseUrl, settings.EffectiveBaseUrl);
        Assert.Equal("ms4", settings.EffectiveMainModel);
        Assert.Equal("ollama:qwen3.6:27b", settings.EffectiveFastModel);
        // A blank fast model falls back to the main model.
        settings.FastModel = " ";
        Assert.Equal("ms4", settings.EffectiveFastModel);
        Assert.False(AiProviders.IsOpenAiDialect("Ollama"));
        Assert.True(AiProviders.IsOpenAiDialect("OpenRouter"));
    }

    [Fact]
    public void Other_providers_fall_back_to_the_base_url_and_their_own_models()
    {
        // An unknown provider uses BaseUrl and ignores FastOnOllama, so the fast model equals the
        // main one.
        var unknown = new AiSettings { Provider = "Foo", FastOnOllama = true };
        Assert.Equal("qwen3.6:27b", unknown.EffectiveMainModel);
        Assert.Equal("qwen3.6:27b", unknown.EffectiveFastModel);
        Assert.Equal(unknown.BaseUrl, unknown.EffectiveBaseUrl);

        // OpenRouter also ignores FastOnOllama and keeps its own models.
        var openRouter = new AiSettings { Provider = AiProviders.OpenRouter, FastOnOllama = true };
        Assert.Equal(openRouter.BaseUrl, openRouter.EffectiveBaseUrl);
        Assert.Equal(openRouter.OpenRouterFastModel, openRouter.EffectiveFastModel);
        Assert.Equal(openRouter.OpenRouterMainModel, openRouter.EffectiveMainModel);
    }
}
