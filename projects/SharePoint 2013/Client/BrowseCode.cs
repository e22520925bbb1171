/*
 * Runs the connector's SharePoint browse dialogs and turns what the user picks into stored field
 * strings. Each public method gets its source of choices from the connection: a people searcher, a
 * taxonomy client, or lists of workflow associations. It then shows a modal form owned by the
 * context's window and, on OK, writes its results to out or ref parameters. Each method returns an
 * ActionResult and catches every exception, logging it and showing its message to the user before
 * returning Failure.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.SharePoint.Library;
using PriraTor.Connectors.SharePoint2013.Forms;
using PriraTor.Connectors.SharePoint2013.Library;
using PriraTor.Connectors.SharePoint2013.Library.Workflow;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.SharePoint2013.Client
{
	/// <summary>
	/// Static entry points with no state kept between calls.
	/// </summary>
	internal static class BrowseCode
	{
		//if valid, value_out is a semicolon delimited string of selected values
		//if valid, hidden_value_out is a ";#" delimited string of underlying values
		public static ActionResult BrowsePeopleAndGroups(IContext context, SharePointClient connection, ISetting position_setting, string site_url, bool include_users, bool include_groups, string user_group, out string value_out, out string hidden_value_out)
		{
			// Out parameters must be assigned on every path, so both start as null and stay null
			// when the dialog is cancelled.
			value_out = null;
			hidden_value_out = null;

			try
			{
				// The form is nested inside the searcher's using block so the searcher is still
				// open when the selected members are converted to field values after the dialog
				// closes.
				using (var people_searcher = connection.CreatePeopleSearcher(site_url, include_users, include_groups, user_group))
				{

					using (var member_search_form = new MemberSearch_Form())
					{
						// Builds the dialog caption: with both flags set it reads "Select Person
						// Or Group", and with only users it reads "Select Person".
						List<String> searchTarget = new List<string>();
						if (include_users) searchTarget.Add("Person");
						if (include_groups) searchTarget.Add("Group");

						member_search_form.FieldName = $"Select {String.Join(" Or ", searchTarget)}";
						member_search_form.MultiSelect = true;
						member_search_form.PositionSetting = position_setting;

						// The form receives the searcher so it can run member lookups; any result
						// other than OK is treated as a cancel.
						if (member_search_form.ShowDialog(context, people_searcher, context.OwnerWindowHandle) == System.Windows.Forms.DialogResult.OK)
						{
							IEnumerable<MemberInfo> member_infos = member_search_form.SelectedMembers;

							// Display texts are joined with ";", so two picked members give "A;B".
							value_out = string.Join(";", member_infos.Select(member => { return member.DisplayText; }));
							// Each member key is resolved through the still-open searcher into its
							// stored field value, and those values are joined with ";#".
							hidden_value_out = string.Join(";#", member_infos.Select(member => { return people_searcher.GetFieldValueForLoginName(member.Key); }));

							context.Logger.LogInformation("Lookup value chosen " + value_out + " : " + hidden_value_out);

							return ActionResult.Success;
						}
						else
						{
							return ActionResult.Cancel;
						}
					}
				}
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex,ex.ToString());
				context.LogUserErrorMessage("BrowsePeopleAndGroups Ex: " + ex.Message);
				return ActionResult.Failure;
			}
		}

		//------------------------------------------------------------------------
		public static ActionResult BrowseTaxonomyColumn(IContext context, SharePointClient connection, ISetting position_setting, SPColumn column, string folder_url, ref string user_value_out, ref string hidden_value_out)
		{
			// hidden_value_out supplies the current selection on entry and both ref values are
			// overwritten only on OK, so a cancel leaves them as they were.
			try
			{
				// The term store and term set IDs must both be present before any form or client
				// is created; an empty GUID fails early with a message shown to the user.
				if (column.SspId == Guid.Empty)
				{
					context.Logger.LogWarning("Unable to obtain Term Store ID from column info");
					context.LogUserErrorMessage("Unable to obtain Term Store ID from column info");
					return ActionResult.Failure;
				}

				if (column.TermSetId == Guid.Empty)
				{
					context.Logger.LogWarning("Unable to obtain Term Set ID from column info");
					context.LogUserErrorMessage("Unable to obtain Term Set ID from column info");
					return ActionResult.Failure;
				}

				using (var choose_terms_form = new ChooseTerms_Form())
				{
					// Only the "TaxonomyFieldTypeMulti" column type allows several terms; any
					// other type gets single selection.
					choose_terms_form.AllowMultiSelect = (column.SharePointType == "TaxonomyFieldTypeMulti");
					// Preselects the terms already held in the hidden value, read against this
					// column's term set.
					choose_terms_form.SelectedItems = SPHelper.HiddenFieldValueToTermInfoArray(hidden_value_out, column.TermSetId);
					choose_terms_form.PositionSetting = position_setting;

					// The client is scoped to the folder, term store and term set, and the dialog
					// browses terms through it.
					using (var taxonomy_client = connection.CreateTaxonomyClient(folder_url, column.SspId, column.TermSetId))
					{
						if (choose_terms_form.ShowDialog(context, taxonomy_client, context.OwnerWindowHandle) == System.Windows.Forms.DialogResult.OK)
						{
							// Both outputs come from the same SelectedTerms: one readable form for
							// the user and one hidden form for storage.
							user_value_out = SPHelper.TermInfoArrayToUserFieldValue(choose_terms_form.SelectedTerms);
							hidden_value_out = SPHelper.TermInfoArrayToHiddenFieldValue(choose_terms_form.SelectedTerms);

							return ActionResult.Success;
						}
						else
						{
							return ActionResult.Cancel;
						}
					}
				}
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("BrowseTaxonomyColumn Ex: " + ex.Message);
				return ActionResult.Failure;
			}
		}

		//------------------------------------------------------------------------
		public static ActionResult BrowseWorkflowTemplates(IContext context, SharePointClient connection, ISetting position_setting, string folder_url, string content_type, ref string value_out)
		{
			// folder_url is required because both association lookups are made against it.
			try
			{
				if (string.IsNullOrWhiteSpace(folder_url))
				{
					context.Logger.LogWarning("Unable browse for workflow templates. A valid document library Url is required.");
					context.LogUserErrorMessage("Unable browse for workflow templates.\r\nA valid document library url is required.");
					return ActionResult.Failure;
				}

				var workflows_and_types = new List<Tuple<SPWorkflowAssociation, WorkflowAssociationTypes>>();

				// Retrieve the workflow associations in this list.
				var list_workflows = connection.GetListWorkflowAssociations(folder_url)?.ToList() ?? new List<SPWorkflowAssociation>();
				// Each association is tagged with its source, and a null result from the
				// connection counts as no associations.
				list_workflows.ForEach(workflow => { workflows_and_types.Add(new Tuple<SPWorkflowAssociation, WorkflowAssociationTypes>(workflow, WorkflowAssociationTypes.List)); });

				// Retrieve the workflow associations for the specified content type.
				if (!string.IsNullOrEmpty(content_type))
				{
					// Content type associations are added only when a content type is given.
					var content_type_workflows = connection.GetContentTypeWorkflowAssociations(folder_url, content_type)?.ToList() ?? new List<SPWorkflowAssociation>();
					content_type_workflows.ForEach(workflow => { workflows_and_types.Add(new Tuple<SPWorkflowAssociation, WorkflowAssociationTypes>(workflow, WorkflowAssociationTypes.ContentType)); });
				}
				// With no associations from either lookup, no dialog is shown and control falls
				// through to the Cancel result below.
				if (workflows_and_types.Any())
				{
					// Sorting the workflows and types.
					workflows_and_types = workflows_and_types.OrderBy(tuple => tuple.Item1.Name).ToList();

					// Combining the workflow names and types in a single string to be used into the checkboxlist.
					IEnumerable<string> workflow_names = workflows_and_types.Select(tuple => BuildWorkflowAssociationDescription(tuple.Item2, tuple.Item1));
					// The labels were projected from the already sorted list, so the dialog's item
					// positions match indices into workflows_and_types. OrderBy is stable, so a
					// list entry stays ahead of a content type entry with the same name.
					using (var choose_template_form = new ChooseFromList_Form())
					{
						choose_template_form.MultiSelect = true;
						choose_template_form.FieldName = "Run Workflow(s)";
						choose_template_form.Items = workflow_names;
						choose_template_form.PositionSetting = position_setting;

						if (choose_template_form.ShowDialog(context, context.OwnerWindowHandle) == System.Windows.Forms.DialogResult.OK)
						{
							// Maps each selected index back to its tuple in the sorted list.
							var selected_workflows = choose_template_form.SelectedIndices.Select(i => workflows_and_types[i]).ToArray();
							// Each pick becomes a "Type::Name" link, and the links are joined with
							// " || ", giving for example "List::Approval || ContentType::Review".
							value_out = string.Join(" || ", selected_workflows.Select(tuple => BuildWorkflowAssociationLink(tuple.Item2, tuple.Item1)));
							return ActionResult.Success;
						}

						return ActionResult.Success;
					}
				}

				// Reached only when neither lookup returned an association.
				context.LogUserErrorMessage("No workflow templates found.");
				return ActionResult.Cancel;
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("BrowseWorkflowTemplates Ex: " + ex.Message);
				return ActionResult.Failure;
			}
		}

		//------------------------------------------------------------------------
		private static string BuildWorkflowAssociationLink(WorkflowAssociationTypes association_type, SPWorkflowAssociation workflow_assocation)
		{
			// Builds the stored reference for a selected workflow, prefixed with its source so
			// that list and content type associations with the same name stay distinct; an
			// unrecognised type gives the bare name.
			switch (association_type)
			{
				case WorkflowAssociationTypes.List:
					return $"List::{workflow_assocation.Name}";

				case WorkflowAssociationTypes.ContentType:
					return $"ContentType::{workflow_assocation.Name}";

				default:
					return workflow_assocation.Name;
			}
		}

		//------------------------------------------------------------------------
		private static string BuildWorkflowAssociationDescription(WorkflowAssociationTypes association_type, SPWorkflowAssociation workflow_assocation)
		{
			// Builds the label shown in the selection dialog, such as "Approval [List]"; here the
			// type is a bracketed suffix rather than a prefix.
			switch (association_type)
			{
				case WorkflowAssociationTypes.List:
					return $"{workflow_assocation.Name} [List]";

				case WorkflowAssociationTypes.ContentType:
					return $"{workflow_assocation.Name} [ContentType]";

				default:
					return workflow_assocation.Name;
			}
		}

	}//BrowseCode
}//namespace
