/*
 * Each converter and the message list is built directly and called as a binding or the page would
 * call it, with no Host or server. For EnumBoolConverter the parameter names the direction of the
 * radio button being bound.
 */
using System;
using System.Globalization;
using CRM.Tools.ODataQueryDesigner;
using CRM.Tools.ODataQueryDesigner.CrmSdk;
using Xunit;

namespace ODataQueryDesigner.Tests
{
    // Job 11: the page's converters and the error-message list.
    public class PageConverterTests
    {
        [Fact]
        public void EnumBoolConverter_ChecksTheRadioButtonOfTheDirectionAndSetsItBack()
        {
            EnumBoolConverter converter = new EnumBoolConverter();

            // Convert returns true only when the bound direction equals the button's parameter
            // "desc".
            Assert.Equal(true, converter.Convert(SortDirection.desc, typeof(bool), "desc", CultureInfo.InvariantCulture));
            Assert.Equal(false, converter.Convert(SortDirection.asc, typeof(bool), "desc", CultureInfo.InvariantCulture));
            Assert.Equal(SortDirection.desc, converter.ConvertBack(true, typeof(SortDirection), "desc", CultureInfo.InvariantCulture));
            // The button that another one unchecks sends false back: that sets no direction.
            Assert.IsNotType<SortDirection>(converter.ConvertBack(false, typeof(SortDirection), "desc", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void AttributeTextValueConverter_GivesThePickedOptionsValue()
        {
            AttributeTextValueConverter converter = new AttributeTextValueConverter();

            // ConvertBack returns the picked option's Value "3", not its label "Preferred", and
            // returns null for no pick.
            Assert.Equal("3", converter.ConvertBack(new AttributeTextValue("3", "Preferred"), typeof(string), null, CultureInfo.InvariantCulture));
            Assert.Null(converter.ConvertBack(null, typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ObjectConverter_ShowsAFieldByItsSchemaName()
        {
            ObjectConverter converter = new ObjectConverter();
            AttributeClass field = new AttributeClass(new AttributeMetadata() { SchemaName = "Name" });

            // A field is shown by its SchemaName, and any other object, here a string, passes
            // through unchanged.
            Assert.Equal("Name", converter.Convert(field, typeof(object), null, CultureInfo.InvariantCulture));
            Assert.Equal("text", converter.Convert("text", typeof(object), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ControlledExceptionMessages_TellsEachChangeAndHandsOutTheMessages()
        {
            ControlledExceptionMessages messages = new ControlledExceptionMessages();
            int changes = 0;
            // Counts how many times OnMessageAdded is raised.
            messages.OnMessageAdded += (o, a) => changes++;

            messages.Add("The server did not answer.");
            Assert.Equal(new[] { "The server did not answer." }, messages.ExceptionMessages);

            messages.Clear();
            Assert.Empty(messages.ExceptionMessages);
            // Add and Clear each raise the event once, which makes two.
            Assert.Equal(2, changes);
        }
    }
}
