/*
 * Checks that a person list is split, freed of duplicates and turned into a correspondence query.
 */
using System.Collections;
using Belmetra;
using Xunit;

namespace Belmetra.Tests
{
    public class SearchSupportTests
    {
        [Fact]
        public void CorrespondenceQuery_JoinsEachPersonsFromAndToClauses()
        {
            // Case-differing duplicates, quotes and empty parts drop out, leaving two persons.
            var persons = SearchSupport.RemoveDoublePersons(SearchSupport.GetPersons("Anna Berg; anna berg;'Carl' ; "));
            Assert.Equal(new ArrayList { "Anna Berg", "Carl" }, persons);
            Assert.Equal("(from:\"Anna Berg\" OR to:\"Anna Berg\") OR (from:\"Carl\" OR to:\"Carl\")",
                SearchSupport.GetCorrespondenceQuery(persons, true, true));
            // With from off, only the to clause is kept.
            Assert.Equal("(to:\"Carl\")", SearchSupport.GetCorrespondenceQuery(new ArrayList { "Carl" }, false, true));
        }
    }
}
