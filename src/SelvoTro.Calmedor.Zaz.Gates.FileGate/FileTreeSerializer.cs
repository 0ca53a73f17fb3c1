/*
 * Renders a disk's directory tree as a fixed-width text table. Each row holds the name, padded so
 * the arrow column lines up, then the size, and for directories the direct and total subdirectory
 * and file counts. Recursion runs from WriteDirectoryChildren to WriteDirectory and back. The
 * single indentLevel field holds the depth of the row being written, and each child loop resets it
 * before writing, which undoes the deeper level a nested subtree left behind. MaxDepth bounds the
 * recursion, and every written row raises the shared statistics.
 */
using System;
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates.FileGates.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    internal class FileTreeSerializer
    {
        private readonly StreamWriter writer;
        private readonly SerializationOptions serializationOptions;
        private readonly SerializationStatistics serializationStatistics;
        /// <summary>
        /// Set to -1 before the root's children are written, so top-level entries sit at level 0
        /// with no indent.
        /// </summary>
        private int indentLevel;

        public FileTreeSerializer(StreamWriter writer, SerializationOptions serializationOptions, SerializationStatistics serializationStatistics)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (serializationOptions == null)
                throw new ArgumentNullException("serializationOptions");
            if (serializationStatistics == null)
                throw new ArgumentNullException("serializationStatistics");

            this.writer = writer;
            this.serializationOptions = serializationOptions;
            this.serializationStatistics = serializationStatistics;
        }

        public void WriteContentAsTable(AzzDisk disk)
        {
            // Reset on each call so the instance can be reused for another disk.
            indentLevel = -1;

            WriteColumnHeaders();

            // Tests only the root's direct counts. When both are zero, the empty mark replaces the
            // rows, but the column headers are still written.
            if (disk.RootDirectory.DirectoryCount + disk.RootDirectory.FileCount == 0)
                WriteEmptyMark();
            else
                WriteDirectoryChildren(disk.RootDirectory);
        }

        private void WriteColumnHeaders()
        {
            writer.WriteLine();
            writer.Write("{0,-100}", SerializationResources.Directory_Name_ColumnHeader);
            writer.Write("    ");
            writer.Write("{0,14:#,0}", SerializationResources.Directory_Size_ColumnHeader);
            writer.Write(" | ");
            writer.Write("{0,13}", SerializationResources.Directory_SubDirectoriesCount_ColumnHeader);
            writer.Write(" | ");
            writer.Write("{0,13}", SerializationResources.Directory_FilesCount_ColumnHeader);
            writer.WriteLine();

            // The 118 dashes match the 100-wide name field plus the 4-character " -> " gap plus
            // the 14-wide size. Each 13 matches a "{2,5} / {3,5}" cell, and "-+-" lines up with "
            // | ".
            writer.Write(new string('-', 118));
            writer.Write("-+-");
            writer.Write(new string('-', 13));
            writer.Write("-+-");
            writer.Write(new string('-', 13));
            writer.WriteLine();
        }

        private void WriteEmptyMark()
        {
            writer.WriteLine(SerializationResources.Disk_NoChildren);
        }

        private void WriteDirectory(AzzDirectory directory)
        {
            WriteIndent();

            // The name column shrinks by the width of the indent to keep the arrow column aligned.
            // For example, at level 2 with a 4-character indent, 8 characters of indent are
            // followed by a 92-wide field, 100 in total; an indent past 100 leaves no padding.
            int indentLength = indentLevel * serializationOptions.IndentString.Length;

            string lineFormat = "{0,-" + Math.Max(0, 100 - indentLength) + "} -> {1,14:#,0} | {2,5} / {3,5} | {4,5} / {5,5}";
            // Square brackets set directory rows apart from file rows, which show the bare name.
            string directoryInfo = "[" + directory.Name + "]";

            if (directory.IsBroken)
                directoryInfo += " " + SerializationResources.FileTree_BrokenMark;

            writer.WriteLine(
                lineFormat,
                directoryInfo,
                directory.Size,
                directory.DirectoryCount,
                directory.TotalDirectories,
                directory.FileCount,
                directory.TotalFiles);

            // Counted before the children, so the totals include every directory row written at
            // any depth.
            serializationStatistics.DirectoriesCount++;

            WriteDirectoryChildren(directory);
        }

        private void WriteDirectoryChildren(AzzDirectory directory)
        {
            // A negative MaxDepth writes no rows, and 0 sets no limit. Otherwise, rows are written
            // only at levels below MaxDepth. For example, with MaxDepth 1 the root's children are
            // at level 0 and are written, but inside them the next level is 1 and stops. MaxDepth
            // 2 writes levels 0 and 1.
            int nextIndentLevel = indentLevel + 1;

            if (serializationOptions.MaxDepth < 0)
                return;
            if (serializationOptions.MaxDepth > 0 && nextIndentLevel >= serializationOptions.MaxDepth)
                return;

            // Directories are written before files. indentLevel is set again on every iteration
            // because WriteDirectory's recursion leaves it at a deeper level.
            foreach (AzzDirectory childDirectory in directory.GetDirectories())
            {
                indentLevel = nextIndentLevel;
                WriteDirectory(childDirectory);
            }

            foreach (AzzFile file in directory.GetFiles())
            {
                indentLevel = nextIndentLevel;
                WriteFile(file);
            }
        }

        private void WriteFile(AzzFile file)
        {
            WriteIndent();

            int indentLength = indentLevel * serializationOptions.IndentString.Length;

            // File rows leave the subdirectory cell blank and end after it, with no files cell.
            string lineFormat = "{0,-" + Math.Max(0, 100 - indentLength) + "} -> {1,14:#,0} |               |";
            string fileInfo = file.Name;

            if (file.IsBroken)
                fileInfo += " " + SerializationResources.FileTree_BrokenMark;

            writer.WriteLine(lineFormat, fileInfo, file.Size);

            serializationStatistics.FilesCount++;
        }

        /// <summary>
        /// Writes IndentString once per level, so nothing is written at level 0.
        /// </summary>
        private void WriteIndent()
        {
            for (int i = 0; i < indentLevel; i++)
            {
                writer.Write(serializationOptions.IndentString);
            }
        }
    }
}
