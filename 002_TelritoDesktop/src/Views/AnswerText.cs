/*
 * Renders a list of answer segments into a RichTextBox or a TextBlock through an attached
 * property. Each time the property value changes, OnSegmentsChanged rebuilds the element's content
 * from scratch. Fill turns plain segments into Runs and reference segments into Hyperlinks whose
 * Tag holds the segment's source, which ChatView's click handler reads.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Telrito.Desktop.ViewModels;

namespace Telrito.Desktop.Views;

/// <summary>
/// Renderuje tekst odpowiedzi z inline'owymi źródłami jako klikalne <see cref="Hyperlink"/>.
/// Właściwość dołączona <see cref="Segments"/> dowiązuje segmenty do elementu
/// (<see cref="RichTextBox"/> dla wiadomości asystenta, <see cref="TextBlock"/> w panelu myśli),
/// a każdy segment będący odwołaniem staje się linkiem niosącym <see cref="ChatSourceVm"/>.
/// </summary>
public static class AnswerText
{
    /// <summary>
    /// The default is null. WPF calls the change callback only when the value actually changes, so
    /// assigning the same list instance again does not rebuild the text.
    /// </summary>
    public static readonly DependencyProperty SegmentsProperty =
        DependencyProperty.RegisterAttached(
            "Segments", typeof(IReadOnlyList<AnswerSegment>), typeof(AnswerText),
            new PropertyMetadata(null, OnSegmentsChanged));

    public static void SetSegments(DependencyObject element, IReadOnlyList<AnswerSegment>? value)
        => element.SetValue(SegmentsProperty, value);

    public static IReadOnlyList<AnswerSegment>? GetSegments(DependencyObject element)
        => (IReadOnlyList<AnswerSegment>?)element.GetValue(SegmentsProperty);

    private static void OnSegmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // A value that is not an IReadOnlyList<AnswerSegment> becomes null here, which leaves the
        // element empty.
        var segments = e.NewValue as IReadOnlyList<AnswerSegment>;
        // Any element other than a RichTextBox or a TextBlock is ignored.
        if (d is RichTextBox rich)
        {
            // Pojedynczy blok bez akapitowych odstępów.
            var paragraph = new Paragraph { Margin = new Thickness(0) };
            if (segments != null) Fill(paragraph.Inlines, segments, rich);
            // The whole FlowDocument is replaced rather than edited, so earlier content and links
            // are dropped; zero PagePadding keeps the text flush with the box.
            rich.Document = new FlowDocument(paragraph) { PagePadding = new Thickness(0) };
        }
        else if (d is TextBlock textBlock)
        {
            // Clearing first keeps repeated changes from appending to the old text.
            textBlock.Inlines.Clear();
            if (segments != null) Fill(textBlock.Inlines, segments, textBlock);
        }
    }

    /// <summary>
    /// The host is used only to look up BrandBrush in its resource scope.
    /// </summary>
    private static void Fill(InlineCollection inlines, IReadOnlyList<AnswerSegment> segments, FrameworkElement host)
    {
        foreach (var segment in segments)
        {
            if (!segment.IsRef)
            {
                inlines.Add(new Run(segment.Text));
                continue;
            }

            // When BrandBrush is missing or is not a Brush, SteelBlue is used. A null
            // TextDecorations removes the usual link underline.
            var link = new Hyperlink(new Run(segment.Text))
            {
                Tag = segment.Source,
                TextDecorations = null,
                Foreground = host.TryFindResource("BrandBrush") as Brush ?? Brushes.SteelBlue,
                Cursor = System.Windows.Input.Cursors.Hand,
                ToolTip = "Pokaż źródło"
            };
            inlines.Add(link);
        }
    }
}
