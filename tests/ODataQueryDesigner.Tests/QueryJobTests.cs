using System.Collections.Generic;
using System.Linq;
using CRM.Tools.ODataQueryDesigner;
using CRM.Tools.ODataQueryDesigner.Example;
using Xunit;

namespace ODataQueryDesigner.Tests
{
    // Jobs 3 to 8: the query that the designer writes.
    public class QueryJobTests
    {
        /// <summary>
        /// Single throws when no field or several fields have the name, so a misspelt field fails
        /// the test outright.
        /// </summary>
        private static AttributeClass Field(IEnumerable<AttributeClass> fields, string schemaName)
        {
            return fields.Single(a => a.SchemaName == schemaName);
        }

        /// <summary>
        /// Generates the query and gives the options after its "?".
        /// </summary>
        private static string Options(QueryDesignerViewModel designer)
        {
            designer.Generate_Click.Execute(null);
            // When the query has no '?', IndexOf gives -1, the start becomes 0, and the whole
            // query is returned.
            return designer.ODataQuery.Substring(designer.ODataQuery.IndexOf('?') + 1);
        }

        private static FilterClass Filter(QueryDesignerViewModel designer, int row, string field, string filterOperator, string value)
        {
            // The row must already exist: a new blank row appears only after the last row is
            // filled, so rows are filled in order from 0.
            FilterClass filter = designer.FiltersList[row];
            // The field is picked from the row's own Attributes list, not from AttributeList.
            filter.SelectedAttribute = Field(filter.Attributes, field);
            filter.FilterOperator = filterOperator;
            filter.Value = value;
            return filter;
        }

        [Fact]
        public void ChoosingFields_SelectsTheTickedOnes_OrAllOfThem()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            Field(designer.AttributeList, "Name").IsSelected = true;
            Field(designer.AttributeList, "AccountNumber").IsSelected = true;
            // Name was ticked first, yet AccountNumber comes first, so the fields are written in
            // list order and not in the order they were ticked.
            Assert.Equal("$select=AccountNumber,Name", Options(designer));

            // Entry 0 acts as the all-fields entry: ticking it ticks every field and writes
            // $select=*.
            designer.AttributeList[0].IsSelected = true;
            Assert.All(designer.AttributeList, a => Assert.True(a.IsSelected));
            Assert.Equal("$select=*", Options(designer));

            // Unticking any one field also unticks entry 0, and the select then names every other
            // field explicitly.
            Field(designer.AttributeList, "Name").IsSelected = false;
            Assert.False(designer.AttributeList[0].IsSelected);
            Assert.Equal("$select=" + string.Join(",", designer.AttributeList.Skip(1).Select(a => a.SchemaName).Where(f => f != "Name")), Options(designer));
        }

        [Fact]
        public void RelatedFields_OfOneToManyAndManyToMany_AreSelectedAndExpanded()
        {
            Host host = Designer.Open("account");
            QueryDesignerViewModel designer = host.ViewModel;
            designer.SelectedOneToManyRelationship = designer.OneToMany_RelationshipList[0];
            // Picking a relationship fetches the related entity's fields, which arrive only during
            // the wait.
            Assert.True(host.WaitFor(() => designer.OneToMany_RelationshipAttributeList.Count > 0));
            Field(designer.OneToMany_RelationshipAttributeList, "FullName").IsSelected = true;
            designer.SelectedManyToManyRelationship = designer.ManyToMany_RelationshipList[0];
            Assert.True(host.WaitFor(() => designer.ManyToMany_RelationshipAttributeList.Count > 0));
            designer.ManyToMany_RelationshipAttributeList[0].IsSelected = true;

            // One-to-many fields are written as relationship/field. Ticking entry 0 of the
            // many-to-many list selects the bare relationship name. Both relationships are listed
            // in $expand.
            Assert.Equal("$select=contact_customer_accounts/FullName,accountleads_association&$expand=contact_customer_accounts,accountleads_association", Options(designer));
        }

        [Fact]
        public void RelatedFields_OfManyToOne_ExpandTheRelationshipOnce()
        {
            Host host = Designer.Open("contact");
            QueryDesignerViewModel designer = host.ViewModel;
            // The contact's only many-to-one relationship is shown with account as its target
            // entity.
            Assert.Equal(new[] { "contact_customer_accounts:account" }, designer.ManyToOne_RelationshipList.Select(r => r.SchemaName + ":" + r.EntityLogicalName));
            designer.SelectedManyToOneRelationship = designer.ManyToOne_RelationshipList[0];
            Assert.True(host.WaitFor(() => designer.ManyToOne_RelationshipAttributeList.Count > 0));
            Field(designer.ManyToOne_RelationshipAttributeList, "Name").IsSelected = true;
            Field(designer.ManyToOne_RelationshipAttributeList, "AccountNumber").IsSelected = true;

            // Two fields of the same relationship are both prefixed, but the relationship is
            // expanded only once.
            Assert.Equal("$select=contact_customer_accounts/AccountNumber,contact_customer_accounts/Name&$expand=contact_customer_accounts", Options(designer));
        }

        [Fact]
        public void ManyToManyRelationship_SeenFromEntity2_RelatesToEntity1()
        {
            Host host = Designer.Open("lead");
            QueryDesignerViewModel designer = host.ViewModel;
            RelationshipClass relationship = Assert.Single(designer.ManyToMany_RelationshipList);
            // Seen from lead, the relationship targets the entity on its other side, account, so
            // account's fields are offered.
            Assert.Equal("account", relationship.EntityLogicalName);

            designer.SelectedManyToManyRelationship = relationship;
            Assert.True(host.WaitFor(() => designer.ManyToMany_RelationshipAttributeList.Count > 0));
            Assert.Contains(designer.ManyToMany_RelationshipAttributeList, a => a.SchemaName == "AccountNumber");
        }

        [Fact]
        public void Sort_WritesBothFieldsWithTheirDirections()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            designer.SelectedSortBy1Attribute = Field(designer.SortByAttributesList, "Name");
            designer.SortBy1Direction = SortDirection.asc;
            designer.SelectedSortBy2Attribute = Field(designer.SortByAttributesList, "CreatedOn");
            designer.SortBy2Direction = SortDirection.desc;

            // Sort key 1 comes before key 2, each followed by its direction word.
            Assert.Equal("$orderby=Name asc,CreatedOn desc", Options(designer));
        }

        [Fact]
        public void FilterRow_OffersTheOperatorsOfTheFieldsType()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            FilterClass row = designer.FiltersList[0];

            row.SelectedAttribute = Field(row.Attributes, "Description");
            // The operator list follows the chosen field's type. Description offers the text
            // operators, Revenue the comparisons, CreatedOn the date bounds, and OwnerId only
            // equality and the data checks.
            Assert.Equal(new[] { "Equals", "Does Not Equal", "Contains", "Does Not Contain", "Begins With", "Does Not Begin With", "Ends With", "Does Not End With", "Contains Data", "Does Not Contain Data" }, row.FilterOperators);
            row.SelectedAttribute = Field(row.Attributes, "Revenue");
            Assert.Equal(new[] { "Equals", "Does Not Equal", "Is Greater Than", "Is Greater That or Equal To", "Is Less Than", "Is Less Than or Equal To", "Contains Data", "Does Not Contain Data" }, row.FilterOperators);
            row.SelectedAttribute = Field(row.Attributes, "CreatedOn");
            Assert.Equal(new[] { "Equals", "Does Not Equal", "On Or After", "On Or Before", "Contains Data", "Does Not Contain Data" }, row.FilterOperators);
            row.SelectedAttribute = Field(row.Attributes, "OwnerId");
            Assert.Equal(new[] { "Equals", "Does Not Equal", "Contains Data", "Does Not Contain Data" }, row.FilterOperators);
        }

        [Fact]
        public void FilterRow_OffersTheLabelledOptionsOfBooleanAndPicklistFields()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            FilterClass row = designer.FiltersList[0];

            row.SelectedAttribute = Field(row.Attributes, "DoNotEMail");
            // The two options come in false-then-true order, each with its label, and the option
            // input is visible.
            Assert.Equal(new[] { "false:Allow", "true:Do Not Allow" }, row.AttributeValues.Select(v => v.Value + ":" + v.Name));
            Assert.Equal("Visible", row.OptionSetValueVisibilityLevel);
            row.SelectedAttribute = Field(row.Attributes, "IndustryCode");
            Assert.Equal(new[] { "1:Accounting", "2:Agriculture", "3:Consulting" }, row.AttributeValues.Select(v => v.Value + ":" + v.Name));
            // Contains Data takes no value, so both the option input and the text input collapse.
            row.FilterOperator = "Contains Data";
            Assert.Equal("Collapsed", row.OptionSetValueVisibilityLevel);
            Assert.Equal("Collapsed", row.TextValueVisibilityLevel);
        }

        [Fact]
        public void FilterRows_AreWrittenWithTypedLiterals()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            Filter(designer, 0, "Name", "Begins With", "O'Neil");
            Filter(designer, 1, "CreatedOn", "On Or After", "2011-05-01");
            Filter(designer, 2, "ParentAccountId", "Equals", "2b5c6b3e-1a4f-4d1e-9a3c-0f6e1c2d3a01");
            Filter(designer, 3, "IndustryCode", "Equals", "2");
            Filter(designer, 4, "Description", "Contains", "print");
            Filter(designer, 5, "AccountNumber", "Contains Data", "");

            // Each row gets its own literal form. O'Neil's apostrophe is doubled, and the date
            // becomes datetime'2011-05-01T00:00:00'. The lookup is compared through /Id with a
            // guid literal, and the option set through /Value unquoted. Contains becomes
            // substringof(value,field) and Contains Data becomes ne null. With no operator chosen,
            // the rows are joined by and.
            Assert.Equal("$filter=startswith(Name,'O''Neil') and CreatedOn ge datetime'2011-05-01T00:00:00' and ParentAccountId/Id eq guid'2b5c6b3e-1a4f-4d1e-9a3c-0f6e1c2d3a01' and IndustryCode/Value eq 2 and substringof('print',Description) and AccountNumber ne null", Options(designer));
        }

        [Fact]
        public void FilterRows_AddABlankRowAfterTheLastOne_UpToSix_AndCanBeDeleted()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            Filter(designer, 0, "Name", "Equals", "Contoso");
            // Refilling row 0 adds no second blank row, so the count stays at two.
            Filter(designer, 0, "AccountNumber", "Equals", "AC-1001");
            Assert.Equal(2, designer.FiltersList.Count);
            for (int row = 1; row < 6; row++)
                Filter(designer, row, "Name", "Equals", "Contoso");
            // Filling the sixth row adds no seventh, so six is the most rows there can be.
            Assert.Equal(6, designer.FiltersList.Count);

            // Setting FilterAction to Delete removes the row at once, leaving the five filled
            // copies.
            designer.FiltersList[0].FilterAction = "Delete";
            Assert.Equal(5, designer.FiltersList.Count);
            Assert.Equal("$filter=Name eq 'Contoso' and Name eq 'Contoso' and Name eq 'Contoso' and Name eq 'Contoso' and Name eq 'Contoso'", Options(designer));
        }

        [Fact]
        public void SingleFilterRow_WithItsBlankRowDeleted_IsWritten()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            Filter(designer, 0, "Name", "Equals", "Contoso");
            // Deleting the blank row leaves one filled row, which is written with no join word
            // after it.
            designer.FiltersList[1].FilterAction = "Delete";

            Assert.Equal("$filter=Name eq 'Contoso'", Options(designer));
        }

        [Fact]
        public void GroupOR_JoinsItsRowsWithOrInParentheses()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            // FilterAction Select marks a row for grouping.
            Filter(designer, 0, "Name", "Equals", "Contoso").FilterAction = "Select";
            Filter(designer, 1, "Name", "Equals", "Fabrikam").FilterAction = "Select";

            designer.AddGroupOR_Click.Execute(null);

            // The marked rows are wrapped in parentheses and joined by or.
            Assert.Equal("$filter=(Name eq 'Contoso' or Name eq 'Fabrikam')", Options(designer));
        }

        [Fact]
        public void GroupAND_MovesItsRowsTogether_AndUngroupFromItsFirstRowUndoesIt()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            FilterClass first = Filter(designer, 0, "Name", "Equals", "Contoso");
            Filter(designer, 1, "AccountNumber", "Equals", "AC-1002");
            FilterClass last = Filter(designer, 2, "NumberOfEmployees", "Is Greater Than", "100");
            first.FilterAction = "Select";
            last.FilterAction = "Select";
            // A row's LogicalOperator joins it to the row after it.
            last.LogicalOperator = "OR";

            designer.AddGroupAND_Click.Execute(null);

            // Grouping moves the marked rows together. Rows A, B, C with A and C marked become A,
            // C, B, and C's OR now joins the group to B.
            Assert.Same(last, designer.FiltersList[1]);
            Assert.Equal("$filter=(Name eq 'Contoso' and NumberOfEmployees gt 100) or AccountNumber eq 'AC-1002'", Options(designer));
            first.FilterAction = "Ungroup";
            // Ungrouping from the group's first row drops the parentheses but keeps the moved
            // order and the operators.
            Assert.Equal("$filter=Name eq 'Contoso' and NumberOfEmployees gt 100 or AccountNumber eq 'AC-1002'", Options(designer));
        }

        [Fact]
        public void Generate_ShowsTheLength_AndAllowsRunningUpTo2048Characters()
        {
            QueryDesignerViewModel designer = Designer.Open("account").ViewModel;
            Options(designer);
            // Options has run Generate, which sets QueryLength to "Length: n/2048" for the query's
            // actual length n.
            Assert.Equal(string.Format("Length: {0}/2048", designer.ODataQuery.Length), designer.QueryLength);
            Assert.True(designer.IsAllowedToExecuteREST);

            // A 2048-character value makes the whole query longer than 2048, so running the query
            // is refused.
            Filter(designer, 0, "Name", "Equals", new string('x', 2048));
            Options(designer);
            Assert.Equal(string.Format("Length: {0}/2048", designer.ODataQuery.Length), designer.QueryLength);
            Assert.False(designer.IsAllowedToExecuteREST);
        }
    }
}
