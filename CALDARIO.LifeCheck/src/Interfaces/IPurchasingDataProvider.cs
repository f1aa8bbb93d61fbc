/*
 * Declares the purchasing-side storage contract: cost centres, countries, manufacturers, part
 * requests, purchase orders with their lines, received components, suppliers and supplier types.
 * Most regions follow the same pattern of enumerate, add, update, delete and get. On top of that
 * there are lookups by name or order number, and counts or in-use checks taken by id. Orders,
 * lines and received components are linked through the ids passed in: lines are listed per order,
 * and received components are listed per order, per line or across a date range.
 */
using System;
using System.Linq;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IPurchasingDataProvider
    {
        #region CostCentre Interface Methods

        CostCentreList EnumerateCostCentres();
        int CostCentreAdd(CostCentre costCentre);
        void CostCentreUpdate(CostCentre costCentre);
        void CostCentreDelete(CostCentre costCentre);
        CostCentre CostCentreGetDetails(int id);

        #endregion CostCentre Interface Methods

        #region Country Interface Methods

        CountryList EnumerateCountries();
        int CountryAdd(Country country);
        void CountryUpdate(Country rate);
        void CountryDelete(Country rate);
        Country CountryGetDetails(int id);
        /// <summary>
        /// The string overload looks a country up by name rather than id.
        /// </summary>
        Country CountryGetDetails(string forCountry);
        bool CountryInUse(int id);

        #endregion Country Interface Methods

        #region Manufacturer Interface Methods

        Manufacturers EnumerateManufacturers();
        int ManufacturerAdd(Manufacturer manufacturer);
        void ManufacturerUpdate(Manufacturer manufacturer);
        void ManufacturerDelete(Manufacturer manufacturer);
        Manufacturer ManufacturerGetDetails(int id);
        /// <summary>
        /// Looks a manufacturer up by name; the id lookup above is named ManufacturerGetDetails.
        /// </summary>
        Manufacturer ManufacturerGet(string name);
        int ManufacturerPartsCount(int manufacturerId);

        #endregion Manufacturer Interface Methods

        #region PartRequest Interface Methods

        /// <summary>
        /// Filters by department id and an outstanding flag.
        /// </summary>
        PartRequestList EnumeratePartRequest(int departmentId, bool outstanding);

        int PartRequestAdd(PartRequest partRequest);
        void PartRequestUpdate(PartRequest partRequest);
        void PartRequestDelete(PartRequest partRequest);
        PartRequest GetPartRequest(int id);
        #endregion PartRequest Interface Methods

        #region PurchaseOrder Interface Methods

        /// <summary>
        /// Filters by supplier, part, a from and to date and a PurchaseOrder.STATUS; the
        /// parameterless overload below takes no filter at all.
        /// </summary>
        PurchaseOrderList PurchaseOrderEnumerate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status);

        PurchaseOrderList PurchaseOrderEnumerate();

        int PurchaseOrderAdd(PurchaseOrder item);

        void PurchaseOrderUpdate(PurchaseOrder item);

        PurchaseOrder PurchaseOrderGetDetails(int id);
        /// <summary>
        /// The string overload looks an order up by its order number.
        /// </summary>
        PurchaseOrder PurchaseOrderGetDetails(string ponumber);

        void PurchaseOrderDelete(PurchaseOrder item);

        /// <summary>
        /// Takes a part id and returns an int count.
        /// </summary>
        int GetPartOnOrderCount(int partId);

        #endregion PurchaseOrder Interface Methods

        #region PurchaseOrderLine Interface Methods

        PurchaseOrderLineList PurchaseOrderLineEnumerate(int purchaseOrderID);

        /// <summary>
        /// Takes no arguments, as does PurchaseOrderLineEnumerateToPay, so the selection is set
        /// wholly by the implementation.
        /// </summary>
        PurchaseOrderLineList PurchaseOrderLineEnumerateToSend();

        PurchaseOrderLineList PurchaseOrderLineEnumerateToPay();

        /// <summary>
        /// Takes a window given by afterDate and beforeDate.
        /// </summary>
        PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate);

        int PurchaseOrderLineAdd(PurchaseOrderLine item);

        void PurchaseOrderLineUpdate(PurchaseOrderLine item);

        PurchaseOrderLine PurchaseOrderLineGetDetails(int id);

        void PurchaseOrderLineDelete(PurchaseOrderLine item);

        #endregion PurchaseOrderLine Interface Methods

        #region ReceivedComponent Interface Methods

        /// <summary>
        /// Three ways to list received components: by purchase order id, by order line id, or by a
        /// from and to date.
        /// </summary>
        ReceivedComponentList ReceivedComponentEnumerate(int purchaseOrderId);

        ReceivedComponentList ReceivedComponentEnumerateForLine(int polineId);
        
        ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to);

        int ReceivedComponentAdd(ReceivedComponent item);

        ReceivedComponent ReceivedComponentFind(int id);

        void ReceivedComponentDelete(ReceivedComponent item);

        #endregion ReceivedComponent Interface Methods

        #region Supplier Interface Methods

        /// <summary>
        /// Filters suppliers by a supplier type id.
        /// </summary>
        SupplierList EnumerateSuppliers(int supplierTypeId);

        int SupplierAdd(Supplier supplier);

        void SupplierUpdate(Supplier supplier);

        void SupplierDelete(Supplier supplier);

        /// <summary>
        /// Two overloads find a supplier by name or by id.
        /// </summary>
        Supplier SupplierGet(string name);
        Supplier SupplierGet(int id);

        /// <summary>
        /// Both counts take only a supplier id and return an int.
        /// </summary>
        int SupplierPartsCount(int supplierId);
        int SupplierPurchaseOrderCount(int supplierId);

        /// <summary>
        /// Sits in the supplier region but takes a supplier type id.
        /// </summary>
        bool SupplierTypeInUse(int id);
        #endregion Supplier Interface Methods

        #region SupplierType Interface Methods

        SupplierTypeList EnumerateSupplierType();
        int SupplierTypeAdd(SupplierType supplierType);
        void SupplierTypeUpdate(SupplierType supplierType);
        void SupplierTypeDelete(SupplierType supplierType);
        SupplierType GetSupplierType(int id);

        #endregion SupplierType Interface Methods
    }
}
