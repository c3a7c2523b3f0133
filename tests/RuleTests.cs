/*
 * Checks the dialog rule validators: the limits on times, which operator and who characters each
 * DR_TYPE accepts, and when a TemplateVar counts as invalid. Every validator is called here with
 * null as its first argument.
 */
using DialogEditor;
using Xunit;
using static Native;

public unsafe class RuleTests
{
    [Fact]
    public void DialogRules_CheckTimesOperatorsAndTemplateVars()
    {
        Assert.True(Module1.IsValidTime(null, 1000000));
        Assert.True(Module1.IsCompareOperator(null, DR_TYPE.NPC_DR, (sbyte)'>'));
        Assert.True(Module1.IsAssignOperator(null, DR_TYPE.NPC_DR, (sbyte)'*'));
        Assert.True(Module1.IsValidWho(null, DR_TYPE.SELECT_DR, (sbyte)'p'));
        TemplateVar var = Var(1, "count", 0, 10, 5);
        Assert.False(Module1.IsInvalidTemplateVar(&var));
        Module1.StringDtor(&var.strVarName);
    }

    [Fact]
    public void IsValidTime_TakesOnlyZeroToAMillion()
    {
        Assert.True(Module1.IsValidTime(null, 0));
        Assert.False(Module1.IsValidTime(null, 1000001));
        // The accepted range is 0 to 1000000 inclusive, and one past either end fails.
        Assert.False(Module1.IsValidTime(null, -1));
    }

    [Fact]
    public void StatusAndMessageEntriesTakeNoOperatorOrWho()
    {
        // STATUS_DR and MESSAGE_DR entries reject every operator and who character tried here.
        foreach (DR_TYPE type in new[] { DR_TYPE.STATUS_DR, DR_TYPE.MESSAGE_DR })
        {
            Assert.False(Module1.IsCompareOperator(null, type, (sbyte)'='));
            Assert.False(Module1.IsAssignOperator(null, type, (sbyte)'+'));
            Assert.False(Module1.IsValidWho(null, type, (sbyte)'p'));
        }
    }

    [Fact]
    public void OperatorsAreCheckedByKind()
    {
        // '=' passes both as a comparison and as an assignment. '+' fails as a comparison, and '<'
        // fails as an assignment.
        Assert.False(Module1.IsCompareOperator(null, DR_TYPE.NPC_DR, (sbyte)'+'));
        Assert.True(Module1.IsCompareOperator(null, DR_TYPE.NPC_DR, (sbyte)'='));
        Assert.False(Module1.IsAssignOperator(null, DR_TYPE.NPC_DR, (sbyte)'<'));
        Assert.True(Module1.IsAssignOperator(null, DR_TYPE.NPC_DR, (sbyte)'='));
    }

    [Fact]
    public void IsValidWho_AcceptsOnlyPForNpc()
    {
        Assert.True(Module1.IsValidWho(null, DR_TYPE.NPC_DR, (sbyte)'p'));
        Assert.False(Module1.IsValidWho(null, DR_TYPE.NPC_DR, (sbyte)'n'));
    }

    /// <summary>
    /// Each row breaks one rule of the valid variable in the first test (type 1, "count", 0 to 10,
    /// start 5). The rows give type 0, an empty name, min above max, start above max, and start
    /// below min.
    /// </summary>
    [Theory]
    [InlineData(0, "count", 0, 10, 5)]
    [InlineData(1, "", 0, 10, 5)]
    [InlineData(1, "count", 10, 0, 5)]
    [InlineData(1, "count", 0, 10, 11)]
    [InlineData(1, "count", 0, 10, -1)]
    public void TemplateVar_IsInvalidWithoutTypeNameOrRange(int type, string name, int min, int max, int init)
    {
        TemplateVar var = Var(type, name, min, max, init);
        Assert.True(Module1.IsInvalidTemplateVar(&var));
        // Var built the name string with dlc, so it is destroyed here whatever the result.
        Module1.StringDtor(&var.strVarName);
    }

    private static TemplateVar Var(int type, string name, int min, int max, int init)
    {
        // The name plus its terminator must fit this 16-byte buffer.
        sbyte* text = stackalloc sbyte[16];
        TemplateVar var = new TemplateVar { nVarType = type, nMinVal = min, nMaxVal = max, nInitVal = init };
        Module1.dlc(&var.strVarName, Put(text, name));
        return var;
    }
}
