/*
 * Tests to-do priority labels and validity, the hex colours for list colour names, and the credit
 * test and label for token ledger entry kinds.
 */
using Telrito.Domain.Entities;

namespace Telrito.Tests;

public class TodoAndTokenTests
{
    [Fact]
    public void Todo_priority_label_and_list_colour()
    {
        // The out-of-range priority 7 still gets a default label, while 0 is rejected by IsValid.
        Assert.Equal("zwykłe", TodoPriorities.Label(7));
        Assert.Equal("pilne", TodoPriorities.Label(1));
        Assert.False(TodoPriorities.IsValid(0));
        Assert.Equal("#1f4e79", TodoListColors.Hex("Granat"));
        // The lowercase colour name is still expected to resolve to a hex value.
        Assert.Equal("#6b46c1", TodoListColors.Hex("fiolet"));
    }

    [Fact]
    public void Token_ledger_entry_kind()
    {
        Assert.False(TokenEntryKinds.IsCredit("Adjustment"));
        Assert.True(TokenEntryKinds.IsCredit("Purchase"));
        Assert.Equal("Refund", TokenEntryKinds.Label("Refund"));
    }
}
