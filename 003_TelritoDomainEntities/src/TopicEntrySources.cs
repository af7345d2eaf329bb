namespace Telrito.Domain.Entities;

public static class TopicEntrySources
{
    /// <summary>
    /// Each value equals its member name; Manual shares its text with TopicEntryConfidence.Manual.
    /// </summary>
    public const string Thread = "Thread";          // 论坛帖子抽取
    public const string Ai = "Ai";                  // AI 助手写入节点
    public const string Command = "Command";        // 斜杠命令写入
    public const string Manual = "Manual";          // Web 手动录入
    public const string Backfill = "Backfill";      // 历史回填
    public const string System = "System";          // 系统级
}
