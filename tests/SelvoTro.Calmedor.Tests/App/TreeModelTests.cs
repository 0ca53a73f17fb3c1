/*
 * Tests for two tree models used by Aga tree views. The catalog tree model mirrors catalogs, disks
 * and directories as nodes, and these tests check the insert, remove and change events it raises,
 * how it finds the node of an item, and the tree path of a node. The sample catalog from
 * CatalogFactory has the disks Photos and Music, with docs inside Photos and deep inside docs,
 * while Music has no directories. The tests for the options contents tree build nodes the way the
 * options dialog does through AddPage. They check that pages sharing a path prefix end up under
 * one shared node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aga.Controls.Tree;
using SelvoTro.Calmedor.CatalogTreeModel;
using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using Xunit;

namespace SelvoTro.Calmedor.Tests.App
{
    public class TreeModelTests
    {
        /// <summary>
        /// A recorder only catches events raised after it is attached, so tests attach it after
        /// setup to count just the step under test.
        /// </summary>
        private static List<TreeModelEventArgs> RecordInserts(AzzTreeModel model)
        {
            var events = new List<TreeModelEventArgs>();
            model.NodesInserted += (sender, e) => events.Add(e);
            return events;
        }

        private static List<TreeModelEventArgs> RecordRemovals(AzzTreeModel model)
        {
            var events = new List<TreeModelEventArgs>();
            model.NodesRemoved += (sender, e) => events.Add(e);
            return events;
        }

        /// <summary>
        /// Lists the item names of a node's children in tree order.
        /// </summary>
        private static string[] Names(AzzNode node)
        {
            return node.Nodes.Select(child => child.AzzItem.Name).ToArray();
        }

        [Fact]
        public void AddingACatalogRaisesOneInsertForItsNodeWithDisksAndDirectoriesBelow()
        {
            var model = new AzzTreeModel();
            List<TreeModelEventArgs> inserts = RecordInserts(model);
            var box = new CatalogBox(CatalogFactory.Create());

            AzzCatalogNode catalogNode = model.AddCatalog(box);

            // A whole catalog is announced by a single insert at the root, index 0, that carries
            // only the catalog node, even though its disk and directory nodes are already built
            // below it.
            TreeModelEventArgs insert = Assert.Single(inserts);
            Assert.True(insert.Path.IsEmpty());
            Assert.Equal(new[] { 0 }, insert.Indices);
            Assert.Equal(new object[] { catalogNode }, insert.Children);
            Assert.Equal(new[] { "Photos", "Music" }, Names(catalogNode));
            Assert.Equal(new[] { "docs" }, Names(catalogNode.Nodes[0]));
            Assert.Equal(new[] { "deep" }, Names(catalogNode.Nodes[0].Nodes[0]));
            Assert.Empty(catalogNode.Nodes[1].Nodes);
        }

        [Fact]
        public void AddingADiskAttachesItsNodeOnce()
        {
            var model = new AzzTreeModel();
            var box = new CatalogBox(CatalogFactory.Create());
            AzzCatalogNode catalogNode = model.AddCatalog(box);
            // Attaching the recorder after AddCatalog keeps the catalog's own insert out of the
            // count.
            List<TreeModelEventArgs> inserts = RecordInserts(model);
            var disk = new AzzDisk("Films", null, "/media/films", DriveType.Fixed)
            {
                RootDirectory = AzzRootDirectory.FromDirectory(CatalogFactory.Directory("films", null, new List<AzzDirectory> { CatalogFactory.Directory("old", null, null) }))
            };

            AzzDiskNode diskNode = model.AddDisk(box, disk);

            Assert.Equal(new[] { "Photos", "Music", "Films" }, Names(catalogNode));
            Assert.Same(catalogNode, diskNode.Parent);
            // There are two inserts: the disk node under the catalog at index 2, after Photos and
            // Music, then the disk's directory old under the new disk node.
            Assert.Equal(2, inserts.Count);
            Assert.Equal(new object[] { catalogNode }, inserts[0].Path.FullPath);
            Assert.Equal(new[] { 2 }, inserts[0].Indices);
            Assert.Equal(new object[] { catalogNode, diskNode }, inserts[1].Path.FullPath);
            // The node inside the second event is the very node the model keeps for that
            // directory.
            Assert.Same(model.GetNode(disk.RootDirectory.GetDirectories()[0]), inserts[1].Children[0]);
        }

        [Fact]
        public void RemovingADiskRemovesItsNodeAndForgetsItsDirectories()
        {
            var model = new AzzTreeModel();
            var box = new CatalogBox(CatalogFactory.Create());
            AzzCatalogNode catalogNode = model.AddCatalog(box);
            AzzDisk photos = box.Catalog.GetDisks()[0];
            AzzDirectory docs = photos.RootDirectory.GetDirectories()[0];
            AzzNode photosNode = model.GetNode(photos);
            // The photos node is looked up before removal, because the model forgets it
            // afterwards.
            List<TreeModelEventArgs> removals = RecordRemovals(model);

            model.RemoveDisk(photos);

            // Removal is one event at the catalog's path and index 0, naming the photos node; the
            // nodes for the disk's directories are dropped with it.
            TreeModelEventArgs removal = Assert.Single(removals);
            Assert.Equal(new object[] { catalogNode }, removal.Path.FullPath);
            Assert.Equal(new[] { 0 }, removal.Indices);
            Assert.Equal(new object[] { photosNode }, removal.Children);
            Assert.Equal(new[] { "Music" }, Names(catalogNode));
            Assert.False(model.Contains(photos));
            Assert.Null(model.GetNode(docs));
            // A disk the model no longer holds counts as foreign, so removing it a second time
            // throws.
            Assert.Throws<ForeignDiskException>(() => model.RemoveDisk(photos));
        }

        [Fact]
        public void ARemovedCatalogCanBeAddedBack()
        {
            var model = new AzzTreeModel();
            var box = new CatalogBox(CatalogFactory.Create());
            AzzCatalogNode first = model.AddCatalog(box);
            List<TreeModelEventArgs> removals = RecordRemovals(model);

            model.RemoveCatalog(box);

            TreeModelEventArgs removal = Assert.Single(removals);
            Assert.True(removal.Path.IsEmpty());
            Assert.Equal(new object[] { first }, removal.Children);
            Assert.Empty(model.Nodes);
            Assert.False(model.Contains(box.Catalog));
            Assert.False(model.Contains(box.Catalog.GetDisks()[0]));

            // Adding the same box again builds a fresh node tree, and lookups then return that new
            // node.
            AzzCatalogNode second = model.AddCatalog(box);

            Assert.Equal(new AzzNode[] { second }, model.Nodes);
            Assert.Equal(new[] { "Photos", "Music" }, Names(second));
            Assert.Same(second, model.GetNode(box.Catalog));
        }

        [Fact]
        public void EditingAnOpenCatalogOrItsDiskTellsTheTreeUntilTheCatalogIsRemoved()
        {
            var model = new AzzTreeModel();
            var box = new CatalogBox(CatalogFactory.Create());
            AzzCatalogNode catalogNode = model.AddCatalog(box);
            var changes = new List<TreeModelEventArgs>();
            model.NodesChanged += (sender, e) => changes.Add(e);

            box.Catalog.Name = "Office";
            box.Catalog.GetDisks()[1].Name = "Tunes";

            // Renaming the catalog and renaming one of its disks each raise one change, and both
            // name the catalog node as the changed child.
            Assert.Equal(2, changes.Count);
            Assert.All(changes, change => Assert.Equal(new object[] { catalogNode }, change.Children));

            model.RemoveCatalog(box);
            box.Catalog.Name = "Home";

            // After RemoveCatalog the model no longer reacts to the catalog, so the later rename
            // adds no change event.
            Assert.Equal(2, changes.Count);
        }

        [Fact]
        public void TheNodeOfAnItemIsFoundAndItsPathRunsFromTheCatalogDown()
        {
            var model = new AzzTreeModel();
            var box = new CatalogBox(CatalogFactory.Create());
            AzzCatalogNode catalogNode = model.AddCatalog(box);
            AzzDisk photos = box.Catalog.GetDisks()[0];
            AzzDirectory docs = photos.RootDirectory.GetDirectories()[0];
            AzzDirectory deep = docs.GetDirectories()[0];

            AzzNode deepNode = model.GetNode(deep);

            Assert.Same(catalogNode, model.GetNode(box.Catalog));
            Assert.Equal(new object[] { catalogNode }, model.GetChildren(TreePath.Empty).Cast<object>());
            Assert.Same(deep, deepNode.AzzItem);
            Assert.Equal(AzzNodeType.Directory, deepNode.NodeType);
            // The path of a node starts at the catalog node and runs down through the disk and
            // each directory to the node itself.
            Assert.Equal(new object[] { catalogNode, model.GetNode(photos), model.GetNode(docs), deepNode }, model.GetPath(deepNode).FullPath);
            Assert.True(model.IsLeaf(model.GetPath(deepNode)));
            // Files get no nodes, so looking up a file's node gives null.
            Assert.Null(model.GetNode(docs.GetFiles()[0]));
        }

        /// <summary>
        /// Adds a page's contents entries as the options dialog does: shared segments are reused,
        /// missing ones are made with the page's items.
        /// </summary>
        private static void AddPage(TocTreeModel model, string tocPath)
        {
            TocNode tocNode = model.Root;
            // Each id of the page's path is walked in order, descending one level per id.
            foreach (string id in new TocPath(tocPath))
            {
                // An existing node for the id is reused, so pages under the same prefix share that
                // one node.
                if (tocNode.Contains(id))
                {
                    tocNode = tocNode.GetNodeByItemId(id);
                }
                else
                {
                    // The new item's Parent is the current node's item, which is what lets GetPath
                    // rebuild the full path, for example /catalogs/recent.
                    var newTocNode = new TocNode(new TocItem(id) { Text = id, Parent = tocNode.Item });
                    // Each added node raises one NodesInserted event on the model.
                    tocNode.Nodes.Add(newTocNode);
                    tocNode = newTocNode;
                }
            }
        }

        [Fact]
        public void PagesSharingAPathPrefixLandUnderOneNodeAndAreFoundByTheirPath()
        {
            var model = new TocTreeModel();
            var inserts = new List<TreeModelEventArgs>();
            model.NodesInserted += (sender, e) => inserts.Add(e);

            // Trace: /catalogs adds catalogs (insert 0), /catalogs/recent reuses it and adds
            // recent (insert 1), /catalogs/initial adds initial at index 1 under catalogs (insert
            // 2), and /gates adds gates at the root (insert 3).
            AddPage(model, "/catalogs");
            AddPage(model, "/catalogs/recent");
            AddPage(model, "/catalogs/initial");
            AddPage(model, "/gates");

            Assert.Equal(new[] { "catalogs", "gates" }, model.Nodes.Select(node => node.Item.Id));
            Assert.Equal(model.Nodes, model.GetChildren(TreePath.Empty).Cast<TocNode>());
            TocNode catalogs = model.Nodes[0];
            Assert.Equal(new[] { "recent", "initial" }, catalogs.Nodes.Select(node => node.Item.Id));
            Assert.Equal(4, inserts.Count);
            Assert.Equal(new object[] { catalogs }, inserts[2].Path.FullPath);
            Assert.Equal(new[] { 1 }, inserts[2].Indices);

            TocNode recent = catalogs.GetNodeByItemId("recent");
            Assert.Equal("/catalogs/recent", recent.Item.GetPath());
            Assert.Equal("/gates", model.Nodes[1].Item.GetPath());
            Assert.Equal(new object[] { catalogs, recent }, model.GetPath(recent).FullPath);
            // A node with children is not a leaf, and GetChildren returns them in the order they
            // were added.
            Assert.False(model.IsLeaf(model.GetPath(catalogs)));
            Assert.Equal(new[] { recent, catalogs.Nodes[1] }, model.GetChildren(model.GetPath(catalogs)).Cast<TocNode>());
        }
    }
}
