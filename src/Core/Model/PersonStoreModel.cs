/*
 * Holds a Guid and a name, and both are publicly settable after either constructor.
 */
namespace CheckSplitter.Core.Model {
	using System;

	public class PersonStoreModel {
		public PersonStoreModel() {}

		public PersonStoreModel(Guid id, string name) {
			Id = id;
			Name = name;
		}

		public Guid Id { get; set; }
		public string Name { get; set; }
	}
}
