namespace Talrara.App.V5;

using Microsoft.UI.Xaml.Automation;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;

using System.Linq;

using Talrara.App.Data;
using Talrara.Design.V5;


/// <summary>The shared bound-field builders of the create and edit panels.</summary>
public partial class ProjectsPage
{
    /// <summary>The name's slot; the create and edit forms share its refusals.</summary>
    static FieldSlot NameSlot(TextBox name) => new(name, "name");

    /// <summary>
    /// The contract value's slot: while the field is open, an amount outside the allowed band
    /// is named at the field.
    /// </summary>
    static FieldSlot ValueSlot(TextBox value, Func<bool> open) =>
        new(value, "contractValue", () =>
        {
            // A closed field is never validated, which is how a locked value gets past its check.
            if (!open()) return null;
            EntryBounds.Check check = EntryBounds.Amount(value.Text, false, true, false);
            // The rule key and its maximum go to the field so the message can state the limit.
            return check.Ok ? null : new FieldProblem("contractValue", EntryBounds.Key(check.Rule), check.Max, null);
        });

    /// <summary>
    /// The contract reference field, with its hint.
    /// </summary>
    static TextBox ContractNoField(string? current)
    {
        var no = FieldErrors.Bind(Crud.Text(C.T("contract:crud.project.contractNo"), current), "contractNo");
        no.Description = C.T("contract:crud.project.contractNoHint");
        return no;
    }

    /// <summary>
    /// The stated contract value, shown as stored and labelled with its currency.
    /// </summary>
    static TextBox ValueField(string label, decimal? current)
    {
        // The currency mark is appended to the label as a literal suffix, not localized.
        var value = FieldErrors.Bind(Crud.Number(label + " د.ع", current), "contractValue");
        value.Description = C.T("contract:crud.project.valueHint");
        return value;
    }
}
