/*
 * A group phone book entry listing personal Dial entries, each paired with the AddressReference
 * that picks which of that entry's addresses the group uses.
 */
using System.Collections.Generic;

namespace Norvirex.AppDevKit.DataControl
{
    public class GroupDial
	{
        public class PersonalDialReference
        {
            public Dial PersonalDial { get; internal set; }
            public AddressReference DialNumberTarget { get; internal set;}

            /// <summary>
            /// Parameters come reference first, then dial, the reverse of the property order.
            /// </summary>
            internal PersonalDialReference(AddressReference reference, Dial personalDial)
            {
                this.PersonalDial = personalDial;
                this.DialNumberTarget = reference;
            }
        };

        public string Name { get; internal set; }
        public string PhonicName { get; internal set; }
        public List<PersonalDialReference> PersonalDialReferences { get; internal set; }
        public PhoneBookType PhoneBook { get; internal set; }

        /// <summary>
        /// PersonalDialReferences starts as null, not an empty list, so readers must check before
        /// iterating.
        /// </summary>
        public GroupDial()
        {
            Name = null;
            PhonicName = null;
            PersonalDialReferences = null;
            PhoneBook = PhoneBookType.OneTouch;
        }
    }
}
