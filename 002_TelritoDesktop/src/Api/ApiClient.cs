using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Telrito.Application.DTOs;

namespace Telrito.Desktop.Api;

/// <summary>
/// HTTP client towards the server.
///
/// <para>Because the access token is short-lived, every call goes through a gate that performs
/// one transparent refresh and replays the call. The one exception is <see cref="LoginAsync"/> -
/// at that point there is nothing to refresh with yet. A failed refresh means the refresh token
/// is dead too and the user goes back to the login screen.</para>
/// </summary>
public sealed class ApiClient
{
    /// <summary>
    /// Web defaults give camelCase names and case-insensitive reading, so DTO properties match the
    /// server's JSON without attributes.
    /// </summary>
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    private static readonly TimeSpan ShortTimeout = TimeSpan.FromSeconds(30);
    // Long budget for calls that wait on the model or move whole files.
    private static readonly TimeSpan AskTimeout = TimeSpan.FromMinutes(5) + TimeSpan.FromSeconds(20);

    private static readonly string AppVersion =
        System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "0";

    private readonly SessionStore _store;
    /// <summary>
    /// Timeout is infinite on purpose: the per-call budget comes from CancelAfter in SendAsync and
    /// StreamChatAsync, and a finite client timeout would cut the multi-minute calls short.
    /// </summary>
    private readonly HttpClient _http = new() { Timeout = Timeout.InfiniteTimeSpan };

    // Per-request timeouts are applied through CancellationTokenSource, not HttpClient.Timeout:
    // one shared client has to serve both 30-second calls and multi-minute AI calls.
    private readonly SemaphoreSlim _refreshLock = new(1, 1);

    private string? _accessToken;
    private string? _refreshToken;

    /// <summary>Base URL without a trailing slash, e.g. "https://server.example".</summary>
    public string? ServerUrl { get; private set; }

    /// <summary>Signed-in user. Null until <see cref="LoginAsync"/> or <see cref="TryRestoreAsync"/> succeeds.</summary>
    public UserDto? User { get; private set; }

    /// <summary>Raised when the session can no longer be restored - UI goes back to the login screen.</summary>
    public event Action? SessionExpired;

    public ApiClient(SessionStore store)
    {
        _store = store;
        ServerUrl = store.Settings.ServerUrl;
    }

    // ─── Passwordless sign-in ────────────────────────────

    public async Task<LoginStartResult> LoginStartAsync(string serverUrl, string email, CancellationToken ct = default)
    {
        // The server is saved before the request so it is remembered even when sign-in fails. The
        // session file is written only later, by Adopt.
        RememberServer(serverUrl);

        using var response = await SendAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute("/api/auth/login/start"))
            {
                Content = JsonContent.Create(new LoginStartRequest { Email = email }, options: Json)
            }, ShortTimeout, attachToken: false, ct);

        return await ReadBodyAsync<LoginStartResult>(response);
    }

    public async Task<LoginStartResult> ResendLoginCodeAsync(string email, CancellationToken ct = default)
    {
        using var response = await SendAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute("/api/auth/login/code/resend"))
            {
                Content = JsonContent.Create(new LoginStartRequest { Email = email }, options: Json)
            }, ShortTimeout, attachToken: false, ct);

        return await ReadBodyAsync<LoginStartResult>(response);
    }

    public async Task<AuthResult> LoginAsync(string serverUrl, string email, string password, CancellationToken ct = default)
    {
        RememberServer(serverUrl);

        using var response = await SendAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute("/api/auth/login"))
            {
                Content = JsonContent.Create(
                    new LoginRequest { Email = email, Password = password, DeviceName = Environment.MachineName }, options: Json)
            }, ShortTimeout, attachToken: false, ct);

        var result = await ReadBodyAsync<AuthResult>(response);
        return AdoptLogin(result, email);
    }

    public async Task<AuthResult> LoginWithCodeAsync(string email, string code, CancellationToken ct = default)
    {
        using var response = await SendAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute("/api/auth/login/code"))
            {
                Content = JsonContent.Create(
                    new LoginCodeRequest { Email = email, Code = code, DeviceName = Environment.MachineName }, options: Json)
            }, ShortTimeout, attachToken: false, ct);

        var result = await ReadBodyAsync<AuthResult>(response);
        return AdoptLogin(result, email);
    }

    /// <summary>
    /// Records the server in the in-memory session and the settings file. Deliberately does NOT
    /// write the session file - the refresh token is not known until the code check succeeds, and
    /// writing a server without a token would just invent a session that looks signed-in but is not.
    /// </summary>
    private void RememberServer(string serverUrl)
    {
        // URLs are normalized so that "Absolute" can rely on the form without a trailing slash. An
        // address that normalizes to "" is refused before anything is saved.
        var url = SessionStore.NormalizeServerUrl(serverUrl);
        if (url.Length == 0) throw new ApiException("Podaj adres serwera, np. https://panel.example");
        ServerUrl = url;
        _store.Settings.ServerUrl = ServerUrl;
        _store.SaveSettings();
    }

    /// <summary>
    /// Installs a successful sign-in. On failure nothing is written - the previous session survives.
    /// </summary>
    private AuthResult AdoptLogin(AuthResult result, string email)
    {
        // A failed result is returned unchanged to the caller, which shows the server's reason,
        // while the existing tokens and session file stay untouched.
        if (result.Success && result.Token is not null)
        {
            Adopt(result);
            _store.Settings.LastEmail = email;   // server already saved a few lines up
            _store.SaveSettings();
        }
        return result;
    }

    /// <summary>
    /// Restores the previous session at startup using the refresh token from disk. Returns false
    /// when there is nothing to restore or the refresh token has already expired.
    /// </summary>
    public async Task<bool> TryRestoreAsync(CancellationToken ct = default)
    {
        var stored = _store.LoadSession();
        // A session file with no refresh token counts the same as no file at all.
        if (string.IsNullOrEmpty(stored?.RefreshToken)) return false;

        // The access token stays null here; the refresh that follows fills it in.
        _refreshToken = stored.RefreshToken;
        return await TryRefreshAsync(ct);
    }

    /// <summary>
    /// Best effort server-side revocation of the refresh token, then a local wipe. The local wipe
    /// happens even when the server cannot be reached - the stated goal is to get this PC signed
    /// out, not to guarantee an API round-trip.
    /// </summary>
    public async Task LogoutAsync()
    {
        // The token is captured before the call because Clear below nulls the field.
        var refresh = _refreshToken;
        if (refresh is not null)
        {
            try
            {
                using var response = await SendAsync(
                    () => new HttpRequestMessage(HttpMethod.Post, Absolute("/api/auth/logout"))
                    {
                        Content = JsonContent.Create(new LogoutRequest { RefreshToken = refresh }, options: Json)
                    }, ShortTimeout, attachToken: false, CancellationToken.None);
            }
            catch (ApiException) { /* offline logout is fine */ }
        }

        Clear();
    }

    /// <summary>
    /// Exchanges the refresh token for a new token pair. A rejected token or an unusable answer
    /// wipes the local session; an unreachable or failing (5xx) server leaves it in place.
    /// </summary>
    private async Task<bool> TryRefreshAsync(CancellationToken ct)
    {
        var current = _refreshToken;
        // Without a refresh token there is nothing to exchange, and the session is left as it is.
        if (current is null) return false;

        HttpResponseMessage response;
        try
        {
            response = await SendAsync(
                () => new HttpRequestMessage(HttpMethod.Post, Absolute("/api/auth/refresh"))
                {
                    Content = JsonContent.Create(new RefreshRequest { RefreshToken = current }, options: Json)
                }, ShortTimeout, attachToken: false, ct);
        }
        catch (ApiException)
        {
            return false;
        }

        using (response)
        {
            // The server refused the token, so it will not work later either and the stored
            // session is wiped. A server error (5xx) rejects nothing, so the session stays.
            if (!response.IsSuccessStatusCode)
            {
                if ((int)response.StatusCode < 500) Clear();
                return false;
            }

            var result = await ReadBodyAsync<AuthResult>(response);
            if (!result.Success || result.Token is null)
            {
                Clear();
                return false;
            }

            Adopt(result);
            return true;
        }
    }

    /// <summary>Takes over the tokens and user of a successful sign-in or refresh.</summary>
    private void Adopt(AuthResult result)
    {
        _accessToken = result.Token;
        User = result.User;
        // A refresh answer may omit a new refresh token. The old one is then kept and the session
        // file is not rewritten.
        if (result.RefreshToken is not null)
        {
            _refreshToken = result.RefreshToken;
            _store.SaveSession(new SessionData { RefreshToken = result.RefreshToken, Email = result.User?.Email });
        }
    }

    private void Clear()
    {
        _accessToken = null;
        _refreshToken = null;
        User = null;
        _store.ClearSession();
    }

    // ─── Endpoints used by the widget ────────────────────

    /// <summary>Contracts the user can see.</summary>
    public Task<List<ContractListItemDto>> GetMyContractsAsync(CancellationToken ct = default)
        => GetAsync<List<ContractListItemDto>>("/api/contracts/mine", ShortTimeout, ct);

    /// <summary>
    /// The contract the user last had open, from GET /api/shell - the server's own per-user
    /// "where was I" state.
    ///
    /// <para>A failure here just means "not resumable" - the caller falls back to the default
    /// contract, so no exception escapes.</para>
    /// </summary>
    public async Task<Guid?> GetLastContractIdAsync(CancellationToken ct = default)
    {
        try
        {
            var shell = await GetAsync<ShellLastContract>("/api/shell", ShortTimeout, ct);
            // A shell answer without the field gives null, which means there is no contract to
            // resume.
            return shell.LastContractId;
        }
        catch (ApiException)
        {
            return null;
        }
    }

    /// <summary>
    /// Records the contract the user is currently on (PUT /api/me/last-contract). Best effort:
    /// the resume point is a convenience, and a failed PUT must never interrupt opening a chat.
    /// </summary>
    public async Task SetLastContractAsync(Guid? contractId, CancellationToken ct = default)
    {
        try
        {
            using var response = await SendAuthorizedAsync(
                () => new HttpRequestMessage(HttpMethod.Put, Absolute("/api/me/last-contract"))
                {
                    Content = JsonContent.Create(new LastContractRequest { ContractId = contractId }, options: Json)
                }, ShortTimeout, ct);
        }
        catch (ApiException)
        {
            // Next open just resumes from the previous point - not worth surfacing.
        }
    }

    /// <summary>Pending notifications of the signed-in user (GET /api/notifications).</summary>
    public Task<NotificationPullDto?> PullNotificationsAsync(CancellationToken ct = default)
        => GetAsync<NotificationPullDto?>(
            $"/api/notifications?client=desktop&device={Uri.EscapeDataString(Environment.MachineName)}&version={AppVersion}",
            ShortTimeout, ct);

    /// <summary>Marks a reminder as shown on the server.</summary>
    public Task DismissNotificationAsync(Guid notificationId, CancellationToken ct = default)
        => PostAsync($"/api/notifications/{notificationId}/dismiss", null, ct);

    /// <summary>Clears every pending notification of the requesting user (optionally of one kind).</summary>
    public Task DismissAllNotificationsAsync(string? kind, CancellationToken ct = default)
        => PostAsync($"/api/notifications/dismiss-all{(kind is null ? "" : $"?kind={kind}")}", null, ct);

    // ─── Async chat jobs ───

    /// <summary>Current state of an AI job (GET .../ask-jobs/{id}).</summary>
    public Task<DesignChatJobDto> GetAskJobAsync(Guid contractId, Guid jobId, CancellationToken ct = default)
        => GetAsync<DesignChatJobDto>($"/api/projects/{contractId}/ask-jobs/{jobId}", ShortTimeout, ct);

    /// <summary>Asks the server to stop the model behind a running job (DELETE .../ask-jobs/{id}).</summary>
    public async Task CancelAskJobAsync(Guid contractId, Guid jobId, CancellationToken ct = default)
    {
        using var response = await SendAuthorizedAsync(
            () => new HttpRequestMessage(HttpMethod.Delete,
                Absolute($"/api/projects/{contractId}/ask-jobs/{jobId}")),
            ShortTimeout, ct);
        await EnsureSuccessAsync(response);
    }

    // ─── Sekcja Do zrobienia (GET/POST /api/todo…) ───────

    /// <summary>
    /// Plansza zadań (GET /api/todo).
    /// <paramref name="days"/> wybiera zakres dni (domyślnie 7).
    /// </summary>
    public Task<TodoBoardDto> GetTodoAsync(int days = 7, CancellationToken ct = default)
        => GetAsync<TodoBoardDto>($"/api/todo?days={days}", ShortTimeout, ct);

    /// <summary>Oznacza przypomnienie jako załatwione (POST /api/todo/reminders/{id}/done).</summary>
    public Task CompleteReminderAsync(Guid reminderId, CancellationToken ct = default)
        => PostAsync($"/api/todo/reminders/{reminderId}/done", null, ct);

    /// <summary>
    /// Drzemka przypomnienia (POST .../snooze, body {when}) - ISO, "tomorrow" albo "monday".
    /// </summary>
    public Task SnoozeReminderAsync(Guid reminderId, string when, CancellationToken ct = default)
        => PostAsync($"/api/todo/reminders/{reminderId}/snooze", new TodoSnoozeRequest { When = when }, ct);

    /// <summary>Oznacza milestone harmonogramu jako zrobiony (POST /api/todo/timeline/done).</summary>
    public Task TimelineDoneAsync(TodoTimelineDoneRequest request, CancellationToken ct = default)
        => PostAsync("/api/todo/timeline/done", request, ct);

    // ─── Zakładka Pliki na pasku bocznym ───

    /// <summary>Drzewo folderów i plików projektu (GET /api/projects/{id}/files/tree).</summary>
    public Task<List<FolderNodeDto>> GetFilesTreeAsync(Guid contractId, CancellationToken ct = default)
        => GetAsync<List<FolderNodeDto>>($"/api/projects/{contractId}/files/tree", ShortTimeout, ct);

    /// <summary>
    /// JSON GET dowolnego endpointu po jego względnej ścieżce - nie warto mnożyć
    /// jedna-linijka wrapperów.
    /// </summary>
    public Task<T> GetJsonAsync<T>(string path, CancellationToken ct = default)
        => GetAsync<T>(path, ShortTimeout, ct);

    /// <summary>
    /// Pobiera plik po Id (GET .../files/{fileId}/download). Nazwa bierze się z nagłówka
    /// Content-Disposition serwera.
    /// </summary>
    public async Task<DownloadedFile> DownloadProjectFileAsync(Guid contractId, Guid fileId,
        CancellationToken ct = default)
    {
        using var response = await SendAuthorizedAsync(
            () => new HttpRequestMessage(HttpMethod.Get,
                Absolute($"/api/projects/{contractId}/files/{fileId}/download")),
            AskTimeout, ct, HttpCompletionOption.ResponseContentRead);

        await EnsureSuccessAsync(response);

        var disposition = response.Content.Headers.ContentDisposition;
        // FileNameStar carries the RFC 5987 encoded name and is preferred, since it keeps
        // non-ASCII characters. The plain FileName may arrive still wrapped in quotes.
        var name = disposition?.FileNameStar ?? disposition?.FileName?.Trim('"');
        var bytes = await response.Content.ReadAsByteArrayAsync(ct);
        // When the server sends no usable name a fixed fallback name is used, so the caller always
        // gets a non-empty name.
        return new DownloadedFile(string.IsNullOrWhiteSpace(name) ? "plik" : name, bytes);
    }

    /// <summary>
    /// Wgrywa pliki do folderu (POST .../files/upload, multipart: folderId + files).
    /// </summary>
    public async Task UploadProjectFilesAsync(Guid contractId, Guid folderId, IReadOnlyList<string> paths,
        CancellationToken ct = default)
    {
        using var response = await SendAuthorizedAsync(() =>
        {
            // The form and its streams are disposed together with the request in SendAsync's
            // finally block.
            var form = new MultipartFormDataContent();
            form.Add(new StringContent(folderId.ToString()), "folderId");
            // Otwieranie strumieniem przy każdej próbie wysyłki - ponowienie po odświeżeniu
            // tokena nie może się wywrócić na disposed strumieniu.
            foreach (var path in paths)
            {
                // Each call of the factory opens fresh file streams, so a retry after a token
                // refresh never reads a stream already consumed and disposed by the first attempt.
                // A missing or locked file throws from File.OpenRead and is not turned into
                // ApiException; the form is disposed first, closing the files opened before it.
                try
                {
                    var part = new StreamContent(File.OpenRead(path));
                    part.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    form.Add(part, "files", Path.GetFileName(path));
                }
                catch
                {
                    form.Dispose();
                    throw;
                }
            }
            return new HttpRequestMessage(HttpMethod.Post,
                   Absolute($"/api/projects/{contractId}/files/upload"))
                { Content = form };
        }, AskTimeout, ct, HttpCompletionOption.ResponseContentRead);

        await EnsureSuccessAsync(response);
    }

    /// <summary>
    /// Public version feed (GET /api/app/desktop-version). Anonymous on the server, so it rides
    /// along without a token.
    ///
    /// <para>Returns null instead of throwing - there is nothing useful to do with "no data" at
    /// startup, and an update check must never block the widget.</para>
    /// </summary>
    public async Task<DesktopVersionInfo?> GetDesktopVersionAsync(CancellationToken ct = default)
    {
        try
        {
            using var response = await SendAsync(
                () => new HttpRequestMessage(
                    HttpMethod.Get,
                    Absolute("/api/app/desktop-version")),
                ShortTimeout, attachToken: false, ct);

            // A non-success answer means no version data, not an error, so the update check
            // quietly does nothing.
            return response.IsSuccessStatusCode
                ? await ReadBodyAsync<DesktopVersionInfo>(response)
                : null;
        }
        catch (ApiException)
        {
            // Update check is best-effort - a dead link must not surface as a widget error.
            return null;
        }
    }

    private async Task PostAsync(string path, object? body, CancellationToken ct)
    {
        using var response = await SendAuthorizedAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute(path))
            {
                Content = body is null ? JsonContent.Create(new { }, options: Json)
                                       : JsonContent.Create(body, body.GetType(), options: Json)
            }, ShortTimeout, ct);

        await EnsureSuccessAsync(response);
    }

    /// <summary>Sends one chat turn to a project.</summary>
    public async Task<ProjectChatResponse> ChatAsync(Guid contractId, ProjectChatRequest request,
        CancellationToken ct = default)
    {
        using var response = await SendAuthorizedAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute($"/api/projects/{contractId}/chat"))
            {
                Content = JsonContent.Create(request, options: Json)
            }, AskTimeout, ct);

        await EnsureSuccessAsync(response);
        return await ReadBodyAsync<ProjectChatResponse>(response);
    }

    /// <summary>
    /// Streams one chat turn over NDJSON (/chat/stream) and returns the final response. The
    /// answer grows on screen token by token instead of appearing in one block after a long wait.
    /// Servers that predate the endpoint answer 404, in which case the same turn goes out over
    /// the batch endpoint and returns no incremental text.
    /// </summary>
    /// <param name="onDelta">Called with each fragment of the answer, in order.</param>
    /// <param name="onReset">
    /// Called when the model started its answer over. The text received so far was intermediate
    /// narration, not the answer - the caller clears it so the stream that follows reads as one
    /// chat bubble instead of two.
    /// </param>
    public Task<ProjectChatResponse> ChatStreamAsync(Guid contractId, ProjectChatRequest request,
        Action<string> onDelta, Action onReset, CancellationToken ct = default)
        => StreamChatAsync(
            $"/api/projects/{contractId}/chat/stream",
            $"/api/projects/{contractId}/chat",
            request, onDelta, onReset, onPartial: null, ct);

    /// <summary>
    /// General assistant turn (/api/chat/general/stream) - no contract Id.
    ///
    /// <para><paramref name="onPartial"/> hands over an answer the server marked
    /// <c>More = true</c>. The caller can render it at once and keep going. It is optional
    /// because the batch endpoint fallback answers in one shot.</para>
    /// </summary>
    public Task<ProjectChatResponse> GeneralChatStreamAsync(ProjectChatRequest request, Action<string> onDelta,
        Action onReset, Action<ProjectChatResponse>? onPartial, CancellationToken ct = default)
        => StreamChatAsync(
            "/api/chat/general/stream",
            "/api/chat/general",
            request, onDelta, onReset, onPartial, ct);

    private async Task<ProjectChatResponse> StreamChatAsync(string streamPath, string plainPath,
        ProjectChatRequest request, Action<string> onDelta, Action onReset,
        Action<ProjectChatResponse>? onPartial, CancellationToken ct)
    {
        // ResponseHeadersRead returns as soon as the headers arrive, so the body can be read line
        // by line as the server writes it. With ResponseContentRead nothing would show until the
        // whole answer was buffered.
        using var response = await SendAuthorizedAsync(
            () => new HttpRequestMessage(HttpMethod.Post, Absolute(streamPath))
            {
                Content = JsonContent.Create(request, options: Json)
            }, AskTimeout, ct, HttpCompletionOption.ResponseHeadersRead);

        // Older server without the streaming endpoint - the same turn goes over the batch one.
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            using var plain = await SendAuthorizedAsync(
                () => new HttpRequestMessage(HttpMethod.Post, Absolute(plainPath))
                {
                    Content = JsonContent.Create(request, options: Json)
                }, AskTimeout, ct);

            await EnsureSuccessAsync(plain);
            return await ReadBodyAsync<ProjectChatResponse>(plain);
        }

        await EnsureSuccessAsync(response);

        // The whole stream shares one budget. Linked with ct so closing the widget still cancels it.
        using var streamCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        streamCts.CancelAfter(AskTimeout);

        ProjectChatResponse? final = null;
        try
        {
            using var stream = await response.Content.ReadAsStreamAsync(streamCts.Token);
            using var reader = new StreamReader(stream, System.Text.Encoding.UTF8);
            // ReadLineAsync returns null at end of stream, which ends the loop. Whatever came
            // before that in the answer decides the result.
            while (await reader.ReadLineAsync(streamCts.Token) is { } line)
            {
                if (line.Length == 0) continue;   // keep-alive ping - holds the proxy open

                JsonDocument document;
                // A line that is not valid JSON is skipped instead of failing the whole turn, so
                // one torn or foreign line does not lose the answer.
                try { document = JsonDocument.Parse(line); }
                catch (JsonException) { continue; }

                using (document)
                {
                    var root = document.RootElement;
                    // A missing type, or a type not listed below, falls through the switch and is
                    // ignored.
                    var type = root.TryGetProperty("type", out var t) ? t.GetString() : null;
                    switch (type)
                    {
                        case "text":
                            if (root.TryGetProperty("text", out var d) &&
                                d.GetString() is { Length: > 0 } delta)
                                onDelta(delta);
                            break;
                        case "reset":
                            onReset();
                            break;
                        case "answer":
                            // GetProperty throws KeyNotFoundException when "response" is missing,
                            // and that is not caught here. An "answer" line must always carry it.
                            var answer = JsonSerializer.Deserialize<ProjectChatResponse>(
                                root.GetProperty("response"), Json);
                            // A More chunk is a real answer arriving early, not the last word -
                            // let the caller show it now.
                            if (answer is not null && answer.More && onPartial is not null)
                                onPartial(answer);
                            else
                                final = answer;
                            break;
                        case "error":
                            // Thrown from the inner call, so the outer catch does not rewrite it
                            // into the server-dropped message below.
                            throw new ApiException(
                                root.TryGetProperty("error", out var e)
                                    ? e.GetString() ?? "Błąd serwera."
                                    : "Błąd serwera.");
                    }
                }
            }
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            throw;   // user closed the widget - not an error
        }
        catch (OperationCanceledException)
        {
            // Our own CancelAfter fired - the user's ct was still alive, so this is the server.
            throw new ApiException("Serwer nie dokończył odpowiedzi w wyznaczonym czasie - spróbuj ponownie.");
        }
        catch (IOException)
        {
            throw new ApiException("Połączenie przerwane w trakcie odpowiedzi - spróbuj ponownie.");
        }

        // The stream ended without any non-partial answer line, for example when the connection
        // closed cleanly mid-turn, so there is nothing to return.
        return final ?? throw new ApiException(
            "Serwer przerwał odpowiedź przed końcem - spróbuj ponownie.");
    }

    // ─── Request pipeline ────────────────────────────────

    private async Task<T> GetAsync<T>(string path, TimeSpan timeout, CancellationToken ct)
    {
        using var response = await SendAuthorizedAsync(
            () => new HttpRequestMessage(HttpMethod.Get, Absolute(path)), timeout, ct);

        await EnsureSuccessAsync(response);
        return await ReadBodyAsync<T>(response);
    }

    /// <summary>
    /// Sends an authenticated request and absorbs one 401 with a single coordinated refresh.
    /// If the refresh still fails, <see cref="SessionExpired"/> fires and ApiException is thrown.
    /// </summary>
    private async Task<HttpResponseMessage> SendAuthorizedAsync(
        Func<HttpRequestMessage> make, TimeSpan timeout, CancellationToken ct,
        HttpCompletionOption completion = HttpCompletionOption.ResponseContentRead)
    {
        var response = await SendAsync(make, timeout, attachToken: true, ct, completion);
        if (response.StatusCode != HttpStatusCode.Unauthorized) return response;

        // The 401 response is disposed before the retry so its connection is released; only the
        // response that is returned belongs to the caller.
        response.Dispose();

        if (!await RefreshOnceAsync(ct))
        {
            SessionExpired?.Invoke();
            throw new ApiException("Sesja wygasła - zaloguj się ponownie.");
        }

        // Exactly one retry is made. A second 401 after a successful refresh is treated as a dead
        // session rather than looping.
        var retry = await SendAsync(make, timeout, attachToken: true, ct, completion);
        if (retry.StatusCode == HttpStatusCode.Unauthorized)
        {
            retry.Dispose();
            SessionExpired?.Invoke();
            throw new ApiException("Sesja wygasła - zaloguj się ponownie.");
        }
        return retry;
    }

    /// <summary>
    /// Concurrent 401s share one refresh: the lock serialises them and anyone who finds the token
    /// already replaced skips straight to its retry instead of spending the refresh token again.
    /// </summary>
    private async Task<bool> RefreshOnceAsync(CancellationToken ct)
    {
        // The token is captured before waiting, because the comparison after the lock has to be
        // against the token this request actually failed with.
        var seen = _accessToken;
        await _refreshLock.WaitAsync(ct);
        try
        {
            // Another caller already swapped the access token while this one waited on the lock,
            // so its refresh is reused and the single-use refresh token is not spent twice. A null
            // token here means that refresh failed and the session was cleared.
            if (!ReferenceEquals(_accessToken, seen)) return _accessToken is not null;
            return await TryRefreshAsync(ct);
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    private async Task<HttpResponseMessage> SendAsync(
        Func<HttpRequestMessage> make, TimeSpan timeout, bool attachToken, CancellationToken ct,
        HttpCompletionOption completion = HttpCompletionOption.ResponseContentRead)
    {
        // The linked source combines the caller's token with this call's timeout, so either one
        // stops the send.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        cts.CancelAfter(timeout);

        var request = make();
        // When there is no access token yet the request goes out without Authorization, and the
        // server's 401 then starts the refresh path in SendAuthorizedAsync.
        if (attachToken && _accessToken is not null)
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

        try
        {
            return await _http.SendAsync(request, completion, cts.Token);
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            throw;   // user-initiated cancellation, not a timeout
        }
        catch (OperationCanceledException)
        {
            throw new ApiException("Serwer nie odpowiedział w wyznaczonym czasie - spróbuj ponownie.");
        }
        catch (HttpRequestException)
        {
            throw new ApiException("Brak połączenia z serwerem - sprawdź internet albo adres serwera.");
        }
        finally
        {
            request.Dispose();
        }
    }

    /// <summary>
    /// ServerUrl is stored with no trailing slash and every path starts with "/", so plain
    /// concatenation forms the URL. A null or empty ServerUrl gives a relative string, which the
    /// Uri constructor rejects.
    /// </summary>
    private Uri Absolute(string path) => new(ServerUrl + path);

    // ─── Response handling ───────────────────────────────

    /// <summary>
    /// Turns any non-success response into ApiException carrying the server's own message.
    /// Endpoints answer {"error":"..."} - that text is meant for the user verbatim.
    /// </summary>
    private static async Task EnsureSuccessAsync(HttpResponseMessage response)
    {
        if (response.IsSuccessStatusCode) return;

        string? message = null;
        try
        {
            // Reading can fail on an HTML proxy page or an empty body. Every failure is swallowed
            // so the status-code message is used instead.
            var body = await response.Content.ReadFromJsonAsync<JsonElement>(Json);
            if (body.ValueKind == JsonValueKind.Object && body.TryGetProperty("error", out var err))
                message = err.GetString();
        }
        catch
        {
            // Not JSON (proxy page, empty body) - the generic message is the best we can do.
        }

        throw new ApiException(message ?? $"Serwer odpowiedział błędem (HTTP {(int)response.StatusCode}).");
    }

    /// <summary>Reads a JSON body and turns a null/empty one into a user-readable error.</summary>
    private static async Task<T> ReadBodyAsync<T>(HttpResponseMessage response)
    {
        try
        {
            // A literal JSON null body deserializes to null and is reported as an empty response
            // rather than returned as null.
            return await response.Content.ReadFromJsonAsync<T>(Json)
                   ?? throw new ApiException("Pusta odpowiedź serwera.");
        }
        catch (JsonException)
        {
            throw new ApiException($"Nieoczekiwana odpowiedź serwera (HTTP {(int)response.StatusCode}) - sprawdź adres serwera.");
        }
    }

    private sealed class ShellLastContract
    {
        public Guid? LastContractId { get; set; }
    }
}
