/*
 * Starts the program by running the main form's message loop.
 */
using System;
using System.Windows.Forms;

namespace PocketCTL {

    internal static class Program {

		[MTAThread]
		private static void Main() {
			Application.Run(new FormPocketCTL());
		}
	}
}
