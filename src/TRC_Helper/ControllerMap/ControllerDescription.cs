/*
 * Groups display entries for one controller type; entries are appended in order and kept,
 * duplicates included, in a list that ControllerMapManager walks to build its pointers.
 */
using SEngine;
using System.Collections.Generic;

namespace TRC_Helper.ControllerMap
{
	public class ControllerDescription
	{
		public List<ControllerDescriptEntry> controllerDescriptors;
		public ControllerType controllertype;

		public ControllerDescription (ControllerType _controllertype)
		{
			controllertype = _controllertype;
			controllerDescriptors = new List<ControllerDescriptEntry> ();
		}

		public void AddControllerDescriptEntry(ControllerDescriptEntry descriptionentry)
		{
			controllerDescriptors.Add (descriptionentry);
		}
	}
}
