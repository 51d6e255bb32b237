/*
 * Holds a grid position, a count starting at zero and an initially empty list of strings.
 */
using System.Collections.Generic;

namespace App.Models {
    class GridState {
        private int position;
        private int count = 0;
        private List<string> items = new List<string>();
    }
}
