namespace JukeDoX2.DocumentReader {
    public enum FileType {
        /// <summary>
        /// Others is -1, so the named types run from 0 upward in the order listed.
        /// </summary>
        Others = -1,
        Word = 0,
        Excel,
        PowerPoint,
        ePub,
        DAISY,
        PDF,
        Mail,
        RSS,
        BGM,
        /// <summary>
        /// The lowest package type (Word). MainForm reports a file of this type or above that fails
        /// OpenPackageCheck as unreadable; Others goes to the text extractor instead.
        /// </summary>
        unknown = Word,
    }
}
