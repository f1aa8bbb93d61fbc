/*
 * Builds a deduplicated list of e-mail addresses from distribution list members. Each member names
 * a user, a group (expanded through Personnel.InGroup) or a person. The class can also load the
 * members of a list from the data provider, or map them from DataTable rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	public class DistributionListMembers : List<DistributionListMember>
	{
		
		public DistributionListMember Find(int Id)
        {
            return this.FirstOrDefault(item => item.Id == Id);
        }

		/// <summary>
		/// Each member is checked in a set order. A positive UserId is used first. If there is
		/// none, a positive GroupId with a loaded Group is used, and after that a positive
		/// PersonId. A member that matches none of these adds nothing.
		/// </summary>
		public List<string> EmailAddresses()
        {
			HashSet<string> emailAddresses = new(StringComparer.OrdinalIgnoreCase);

			foreach (DistributionListMember member in this)
			{
				if (member.UserId > 0)
                {
					AddEmail(emailAddresses, member.User?.Email.Trim());
                }
				else if (member.GroupId > 0 && member.Group != null)
                {
					foreach (var user in Personnel.InGroup(member.Group))
					{
						AddEmail(emailAddresses, user?.Email.Trim());
					}
                }
                else
                {
                    if (member.PersonId > 0)
                    {
                        AddEmail(emailAddresses, member.Person?.Email.Trim());
                    }
                }
			}
			
			// AddEmail has already kept blank entries out of the set. This pass returns a List in
			// the set's enumeration order, which HashSet does not guarantee.
			return emailAddresses
				.Where(email => !String.IsNullOrWhiteSpace(email))
				.Select(email => email.Trim())
				.Distinct(StringComparer.OrdinalIgnoreCase)
				.ToList();
        }

		/// <summary>
		/// Skips null or whitespace-only input and stores the trimmed value.
		/// </summary>
		private static void AddEmail(HashSet<string> emailAddresses, string email)
        {
            if (!String.IsNullOrWhiteSpace(email))
            {
                emailAddresses.Add(email.Trim());
            }
        }

        public static DistributionListMembers GetAll(int distributionListId)
        {
			return new LifeCheckDataProvider().DistributionListMembersEnum(distributionListId);
        }

        public static DistributionListMembers FromTable(DataTable table)
        {
            DistributionListMembers result = new();
            
            foreach (DataRow row in table.Rows)
            {
                result.Add(DistributionListMember.FromData(row));
            }

            return result;
        }

        public DistributionListMembers()
        {
        }
    }
}
