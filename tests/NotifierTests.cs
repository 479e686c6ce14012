/*
 * Checks the order in which Notifier reports changes. For each name, the PropertyChanged event
 * comes first and the OnPropertyChangedForSelf override second, and a call with no names reports
 * nothing.
 */
using System.Collections.Generic;
using Siemens.Common.UI;
using Xunit;

public class NotifierTests
{
    private class Bindable : Notifier
    {
        public readonly List<string> Log = new List<string>();

        public Bindable()
        {
            // Subscribed in the constructor, so every entry in Log comes from the event or the
            // override.
            PropertyChanged += (sender, e) => Log.Add("event " + e.PropertyName);
        }

        public void Change(string prop) => OnPropertyChanged(prop);
        public void ChangeMany(params string[] props) => OnMultiPropertyChanged(props);
        protected override void OnPropertyChangedForSelf(string prop) => Log.Add("self " + prop);
    }

    [Fact]
    public void RaisesTheEventThenTellsItselfForEachName()
    {
        var bindable = new Bindable();
        bindable.Change("A");
        Assert.Equal(new[] { "event A", "self A" }, bindable.Log);

        bindable.Log.Clear();
        bindable.ChangeMany("B", "C");
        Assert.Equal(new[] { "event B", "self B", "event C", "self C" }, bindable.Log);

        bindable.Log.Clear();
        // An empty params array passes zero names.
        bindable.ChangeMany();
        Assert.Empty(bindable.Log);
    }
}
