/*
 * Checks the helpers that write store quantities and repair failed saves, against the test
 * database. Session gives each test a new signed-in manager and resets the static list of created
 * store quantities. Each save test first lets a plain SaveChanges fail, to see how cRowErrorType
 * classifies the error. It then lets SaveAllChanges_General repair the error within five tries and
 * save.
 */
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;
using Xunit;

namespace WebOrderModule.Tests {
    public class DataHelperTests {
        static PersistenceManager Session() {
            var pm = TestDb.LoggedIn();
            TestDb.SignIn(pm);
            cQtyUpdate.createdInvStoreQty = new EntityList<InvStoreQuantity>();
            return pm;
        }

        [Fact]
        public void QuantityChangeReachesStoreQuantityThroughServerMethod() {
            var pm = Session();
            // Store 2's on-hand quantity of item 1003 is read straight from the database, before
            // and after.
            long before = TestDb.OnHand(1003, 2);
            // The rise of 3 is read from the database, not the cache, so the change must have
            // reached the row itself.
            cQtyUpdate.UpdateQty(pm, 1003L, 2L, 3, "TEST-1", "test");
            Assert.Equal(before + 3, TestDb.OnHand(1003, 2));
        }

        [Fact]
        public void FieldChangeSentByUpdateField2ReachesItsRow() {
            var pm = Session();
            var q = new RdbQuery(typeof(InvStoreQuantity));
            q.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, 1004L);
            q.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, 1L);
            var row = pm.GetEntity<InvStoreQuantity>(q, QueryStrategy.Normal);
            row.MaxQty = 12;
            // The changed MaxQty of 12 must be stored on the row's id.
            cQtyUpdate.UpdateField2(pm, row);
            Assert.Equal("12", TestDb.Sql("select maxqty::int from invstorequantity where id = " + row.Id));
        }

        [Fact]
        public void BrokenForeignKeyIsSortedAndRepaired() {
            var pm = Session();
            var order = WebOrderHeader.Create(pm);
            order.OrderNumber = "FK-TEST";
            // No address has id 999999, so saving the header breaks a foreign key.
            order.ShippingAddressId = 999999;
            var result = pm.SaveChanges();
            var failed = (Entity)result.EntitiesWithErrors.Single();
            Assert.True(cRowErrorType.isForeignKeyOrReference(failed));
            Assert.False(cRowErrorType.isPrimaryKey(failed));

            Assert.True(cPersistenceHelper.SaveAllChanges_General(pm, 5));
            // The repair clears the broken reference, after which the header is saved exactly
            // once.
            Assert.Null(order.ShippingAddressId);
            Assert.Equal("1", TestDb.Sql("select count(*) from weborderheader where ordernumber = 'FK-TEST'"));
        }

        [Fact]
        public void DuplicateKeyGetsNewKeyThatSurvivesSaveWithChildren() {
            // Another session saves a transfer first, so its id is already taken when the main
            // session saves.
            var other = Session();
            var first = TransferHeader.Create(other, "1", 1, 1, 1, 2);
            Assert.True(cPersistenceHelper.SaveAllChanges_General(other, 5));

            var pm = Session();

            var second = TransferHeader.Create(pm, "1", 1, 1, 1, 2);
            // Copying the saved id forces a primary key clash; the detail uses the same id, so the
            // repair must renumber the child as well.
            second.TransferId = first.TransferId;
            var line = TransferDetail.Create(pm, 1, 1001, 2);
            line.TransferId = second.TransferId;
            var result = pm.SaveChanges();
            Assert.True(cRowErrorType.isPrimaryKey((Entity)result.EntitiesWithErrors.Single()));

            Assert.True(cPersistenceHelper.SaveAllChanges_General(pm, 5));
            Assert.NotEqual(first.TransferId, second.TransferId);
            Assert.True(second.TransferId > 0);
            // The detail row holds the new id, so the child followed its header's changed key.
            Assert.Equal(second.TransferId.ToString(), TestDb.Sql("select transferid from transferdetail where id = " + line.Id));
        }
    }
}
